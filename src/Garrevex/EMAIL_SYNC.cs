/*
 * Two sync kinds: attachment read is 0 and not retrieved is 1.
 */
namespace Garrevex
{
    public enum EMAIL_SYNC
    {
        EMAIL_SYNC_ATTACHMENT_READ = 0,
        EMAIL_SYNC_NORETRIEVED = 1,
    }
}
