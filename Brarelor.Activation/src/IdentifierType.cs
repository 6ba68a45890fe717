/*
 * Selects which identifier GetIdentifier sends; only DomainIdentifier produces a non-empty value
 * there.
 */
namespace Brarelor.Activation
{
    public enum IdentifierType
    {
        DomainIdentifier = 0,
        LocalIdentifier = 1,
        CustomIdentifier = 2
    }
}
