using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Auth;
using IZ.Core.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Payments;

/// <summary>
/// A user as known to the billing service (the Id is the billing service's customer id).
/// </summary>
[Table("PaymentCustomers")]
public class PaymentCustomer : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    [MaxLength(256)]
    public string Email { get; set; }

    public DateTime CreatedAt { get; set; }
}
