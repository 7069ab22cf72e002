/*
 * Stores an invoice from the billing service, tied to a customer and a subscription, with its
 * status and total.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Payments;

[Table("PaymentInvoices")]
public class PaymentInvoice : ModelId, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(Customer))]
    public string CustomerId { get; set; }

    public PaymentCustomer Customer { get; set; }

    [MaxLength(255), ForeignKey(nameof(Subscription))]
    public string SubscriptionId { get; set; }

    public PaymentSubscription Subscription { get; set; }

    [MaxLength(64)]
    public string Status { get; set; }

    /// <summary>
    /// Whole cents in a long, so 1999 stands for 19.99.
    /// </summary>
    [ApiDocs("In cents")]
    public long Total { get; set; }

    public DateTime CreatedAt { get; set; }
}
