/*
 * Declares a three-member enum and a delegate mapping an item name and bound object to data.
 */
namespace TELLEVAN.PrintEditor
{
    enum CharacterSet { A, B, C };

    public delegate object GetDynamicData(string itemname, object bindobj);
}
