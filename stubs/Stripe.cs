// Stand-in for the Stripe billing service (Stripe.net), which cannot be reached from here.
// Only the members that StripeUtil.cs calls. It keeps its customers and subscriptions in memory
// and starts empty, so every look-up answers unpaid: no customer is found and no subscription is
// active. Only a test's own call to Customers.Add or Subscriptions.Add makes it answer otherwise.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stripe
{
    public static class StripeConfiguration
    {
        public static string ApiKey { get; set; }

        /// <summary>What the stand-in service holds; empty unless a test adds to it.</summary>
        public static List<Customer> Customers { get; } = new List<Customer>();
        public static List<Subscription> Subscriptions { get; } = new List<Subscription>();
    }

    public class Customer
    {
        public string Id { get; set; }
        public string Email { get; set; }
    }

    public class Plan
    {
        public string ProductId { get; set; }
        public string Interval { get; set; }
    }

    public class SubscriptionItem
    {
        public Plan Plan { get; set; }
    }

    public class Subscription
    {
        public string CustomerId { get; set; }
        public string Status { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime CurrentPeriodStart { get; set; }
        public Dictionary<string, string> Metadata { get; set; } = new Dictionary<string, string>();
        public List<SubscriptionItem> Items { get; set; } = new List<SubscriptionItem>();
    }

    public class SubscriptionListOptions
    {
        public string Customer { get; set; }
    }

    public class SubscriptionSearchOptions
    {
        public string Query { get; set; }
    }

    public class CustomerSearchOptions
    {
        public string Query { get; set; }
    }

    public class StripeSearchResult<T>
    {
        public List<T> Data { get; set; } = new List<T>();
    }

    public class SubscriptionService
    {
        public IEnumerable<Subscription> List(SubscriptionListOptions options)
        {
            return StripeConfiguration.Subscriptions.Where(s => s.CustomerId != null && s.CustomerId == options.Customer).ToList();
        }

        public StripeSearchResult<Subscription> Search(SubscriptionSearchOptions options)
        {
            var terms = SearchQuery.Parse(options.Query);
            return new StripeSearchResult<Subscription>
            {
                Data = StripeConfiguration.Subscriptions.Where(s => terms.All(t =>
                    t.Key == "status" ? s.Status == t.Value :
                    t.Key.StartsWith("metadata.") ? s.Metadata.TryGetValue(t.Key.Substring(9), out var v) && v == t.Value :
                    false)).ToList()
            };
        }
    }

    public class CustomerService
    {
        public StripeSearchResult<Customer> Search(CustomerSearchOptions options)
        {
            var terms = SearchQuery.Parse(options.Query);
            return new StripeSearchResult<Customer>
            {
                Data = StripeConfiguration.Customers.Where(c => terms.All(t => t.Key == "email" && c.Email == t.Value)).ToList()
            };
        }
    }

    /// <summary>Reads "field:'value' AND metadata['key']:'value'" with \' and \\ escapes.</summary>
    internal static class SearchQuery
    {
        static readonly Regex term = new Regex(@"(\w+)(?:\['([^']*)'\])?:'((?:\\.|[^'\\])*)'");

        public static List<KeyValuePair<string, string>> Parse(string query)
        {
            return term.Matches(query ?? "").Cast<Match>().Select(m => new KeyValuePair<string, string>(
                m.Groups[2].Success ? m.Groups[1].Value + "." + m.Groups[2].Value : m.Groups[1].Value,
                Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1"))).ToList();
        }
    }
}
