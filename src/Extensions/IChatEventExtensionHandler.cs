/*
 * Contract that turns one turn-loop event envelope into a Blazor render fragment.
 */
using Microsoft.AspNetCore.Components;
using Fenbetra.AI.EmbeddedChat.Contracts.Events;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Extensions;

public interface IChatEventExtensionHandler
{
    RenderFragment Render(TurnLoopEventEnvelope envelope);
}
