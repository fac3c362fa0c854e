/*
 * Declares a contract for objects that return a name through getName.
 */
namespace PostCardGaldelin.Ui.Controls
{
    interface IPostCardLayoutItem
    {
        string getName();
    }
}
