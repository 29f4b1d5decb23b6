/*
 * Declares a log method that takes either a message string or any object.
 */
namespace Assets.HopliteHero.Scripts.System.Logging
{
    public interface ILogger
    {
        void log(string message);

        void log(object obj);
    }
}
