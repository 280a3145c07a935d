/*
 * Declares no members and implements the empty INotificationService.
 */
namespace taldario.PDFCreator.UI.Notifications
{
    public class NotificationService : INotificationService
    {
    }
}
