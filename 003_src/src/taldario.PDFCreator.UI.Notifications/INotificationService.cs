/*
 * Interface with no members; NotificationService is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Notifications
{
    public interface INotificationService
    {
    }
}
