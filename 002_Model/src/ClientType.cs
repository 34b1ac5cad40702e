namespace Model
{
    /// <summary>
    /// With no explicit values, default(ClientType) is DORRERELMember.
    /// </summary>
    public enum ClientType
    {
        DORRERELMember,
        NonDORRERELMember
    }
}
