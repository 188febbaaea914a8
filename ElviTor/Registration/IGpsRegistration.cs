/*
 * Declares an internal contract requiring implementers to provide one parameterless RegGps method
 * that returns nothing.
 */
namespace ElviTor.Registration
{
    internal interface IGpsRegistration
    {
        void RegGps();
    }
}
