/*
 * Stores a checkout that a user started with the billing service. It records the billing customer,
 * the client reference id, the status text and the IP address the request came from. The checkout
 * is owned by the user through UserId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using Veldetro.Core.Meta;
using Veldetro.Core.Users;

namespace Veldetro.Core.Payments;

/// <summary>
/// A checkout a user started with the billing service.
/// </summary>
[Table("PaymentCheckouts")]
public class PaymentCheckout : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    /// <summary>
    /// Resolves the owner from UserId through the base helper and treats the owner as required, not
    /// optional.
    /// </summary>
    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    [MaxLength(255), ForeignKey(nameof(Customer))]
    public string CustomerId { get; set; }

    public PaymentCustomer Customer { get; set; }

    [MaxLength(255)]
    public string ClientReferenceId { get; set; }

    [MaxLength(64)]
    public string Status { get; set; }

    /// <summary>
    /// Points to an IpAddress row whose Id is the address itself.
    /// </summary>
    [MaxLength(255), ForeignKey(nameof(IpAddress))]
    public string IpAddressId { get; set; }

    public IpAddress IpAddress { get; set; }

    public DateTime CreatedAt { get; set; }
}
