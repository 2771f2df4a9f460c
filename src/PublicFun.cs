/*
 * Declares a public class that holds no fields or methods.
 */
namespace iSN71xMRTUUtility
{
    public class PublicFun
    {
    }
}
