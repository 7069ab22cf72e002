/*
 * Checks the free daily practice cap. Each test stores a user in a fresh in-memory root context,
 * with a practice plan holding minutes for today and yesterday, then calls EnsureUsageCaps.
 * EnsureUsageCaps throws UsageCapException when today's minutes pass
 * TuneUserStats.FreeMinutesPerDay, unless the user has an active subscription.
 */
using System;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Payments;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Stats;
using Xunit;

namespace Veldetro.Tests.Users;

public class UsageCapTests
{
    /// <summary>
    /// Both practice days are keyed by the user's day number and saved to the data layer with the
    /// user and plan, so EnsureUsageCaps and GetStats find them.
    /// </summary>
    private static async Task<TuneUser> UserWhoPlayed(double minutesToday, double minutesYesterday = 0)
    {
        var root = TestContexts.Root();
        var user = new TuneUser { Context = root, Id = "user-" + ModelIdSuffix(), CreatedAt = ZEnv.Now.AddDays(-30) };
        var plan = new UserPracticePlan { Context = root, Id = user.Id + "/plan", User = user, UserId = user.Id };
        var today = user.GetDayNumber();
        plan.PracticeDays.Add(new UserPracticeDay
            { Context = root, Id = plan.Id + "/" + today, UserId = user.Id, DayNum = today, MinutesPlayed = minutesToday });
        plan.PracticeDays.Add(new UserPracticeDay
            { Context = root, Id = plan.Id + "/" + (today - 1), UserId = user.Id, DayNum = today - 1, MinutesPlayed = minutesYesterday });
        await root.Data.AddAsync(user);
        await root.Data.AddAsync(plan);
        return user;
    }

    /// <summary>
    /// A fresh GUID keeps each test's user ids apart.
    /// </summary>
    private static string ModelIdSuffix() => Guid.NewGuid().ToString("N");

    [Fact]
    public async Task AUserPastTheDailyCapIsRefused()
    {
        var user = await UserWhoPlayed(TuneUserStats.FreeMinutesPerDay + 1);

        await Assert.ThrowsAsync<UsageCapException>(() => user.EnsureUsageCaps());
    }

    [Fact]
    public async Task AUserUnderTheDailyCapMayPlay()
    {
        // Yesterday's four caps' worth of minutes does not count toward today's cap, which the
        // stats total below confirms.
        var user = await UserWhoPlayed(TuneUserStats.FreeMinutesPerDay - 1, minutesYesterday: 4 * TuneUserStats.FreeMinutesPerDay);

        await user.EnsureUsageCaps();

        var stats = await user.GetStats();
        Assert.Equal(TuneUserStats.FreeMinutesPerDay - 1, stats.TotalMinutesToday);
    }

    [Fact]
    public async Task AnActiveSubscriptionLiftsTheCap()
    {
        var user = await UserWhoPlayed(TuneUserStats.FreeMinutesPerDay + 1);
        // This user is over the cap, and an "active" subscription stored for them is enough to
        // pass the check on the next line.
        await user.Context.Data.AddAsync(new PaymentSubscription
            { Context = user.Context, Id = "sub-1", User = user, UserId = user.Id, Status = "active" });

        await user.EnsureUsageCaps();
    }
}
