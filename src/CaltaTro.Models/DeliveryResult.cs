namespace CaltaTro.Models 
{
    /// <summary>
    /// Enum for the delivery results
    /// </summary>
    public enum DeliveryResult
    {
        Success,
        AlreadyGenerating,
        ServerUnavailable,
        ServerTimeout,
        InvalidRequest,
        InvalidToken,
        EmailNotVerified,
        Failed
    }
}
