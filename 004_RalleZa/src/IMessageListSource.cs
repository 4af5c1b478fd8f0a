/*
 * Lists NamedOperationBase messages for given active hours, or all messages.
 */
using System.Collections.Generic;

internal interface IMessageListSource
{
    List<NamedOperationBase> GetMessages(ActiveHoursSettings activeHours);

    List<NamedOperationBase> GetAllMessages();
}
