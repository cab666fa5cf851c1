namespace Rensatix.Devices
{
    /// <summary>
    /// Unmodified is 0 and so is the default, while NotMember is 3.
    /// </summary>
    public enum Vlan6097Membership
    {
        Unmodified,
        Untag,
        Tag,
        NotMember
    }
}
