/*
 * Defines the two chat experience modes and an asynchronous sink that reports error messages.
 */
using System.Threading.Tasks;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public enum FenbetraChatExperienceMode
{
    EmbeddedAutoBound,
    StandaloneManaged
}

public interface IUserNotificationSink
{
    ValueTask ErrorAsync(string message);
}
