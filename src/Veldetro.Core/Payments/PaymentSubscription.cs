/*
 * Holds the subscription row with its customer, the checkout that may have started it, and the
 * price and product. It also holds the lifecycle dates from start, through trial and cancellation,
 * to end. Invoices point back to it by SubscriptionId, and GetInvoices collects them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users;

namespace Veldetro.Core.Payments;

/// <summary>
/// A user's subscription with the billing service. Status is the billing service's ("active", "trialing", "canceled", ...);
/// only an active or trialing subscription lifts the usage cap.
/// </summary>
[Table("PaymentSubscriptions")]
public class PaymentSubscription : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    /// <summary>
    /// The owner is resolved as required, while the checkout below is resolved as optional and may
    /// be null.
    /// </summary>
    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    [MaxLength(255), ForeignKey(nameof(Customer))]
    public string CustomerId { get; set; }

    public PaymentCustomer Customer { get; set; }

    [MaxLength(255), ForeignKey(nameof(Checkout))]
    public string CheckoutId { get; set; }

    public PaymentCheckout Checkout { get; set; }

    /// <summary>
    /// May resolve to nothing, since a subscription can exist without a recorded checkout.
    /// </summary>
    public Task<PaymentCheckout> GetCheckout() => ResolveLocalId<PaymentCheckout>(nameof(Checkout)).Optional();

    [MaxLength(64)]
    public string Status { get; set; }

    [MaxLength(255)]
    public string PriceId { get; set; }

    [MaxLength(128)]
    public string ProductName { get; set; }

    /// <summary>
    /// Unsigned cents, so 999 means 9.99; Currency is kept in its own field.
    /// </summary>
    [ApiDocs("In cents")]
    public uint BasePriceUsd { get; set; }

    [MaxLength(8)]
    public string Currency { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? TrialStart { get; set; }

    public DateTime? TrialEnd { get; set; }

    public DateTime? CancelAt { get; set; }

    public DateTime? CanceledAt { get; set; }

    public DateTime? EndedAt { get; set; }

    public DateTime? NextPendingInvoiceItemInvoice { get; set; }

    public List<PaymentInvoice> Invoices { get; set; } = new();

    /// <summary>
    /// Collects the invoices whose SubscriptionId equals this subscription's Id.
    /// </summary>
    public Task<PaymentInvoice[]> GetInvoices()
        => ResolveArray<PaymentInvoice>(Id, nameof(Invoices), nameof(PaymentInvoice.SubscriptionId));

    public DateTime CreatedAt { get; set; }
}
