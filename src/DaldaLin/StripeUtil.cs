/*
 * Static helpers ask the Stripe API whether a customer holds a current subscription, or look up a
 * customer id by email address. Each helper sets the process-wide StripeConfiguration.ApiKey
 * before it creates its service, so the last key passed applies to every later Stripe call. Search
 * queries are built by string concatenation, with each value passed through EscapeSearchValue
 * first.
 */
using System;
using System.Collections.Generic;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Stripe;

namespace DaldaLin
{
	class StripeUtil
	{

		//定期購読が有効か
		public static bool CheckSubscriptionIsActive(string apiKey, string customer_id, string product_id)
		{
			// A subscription counts when one of its items has a plan for product_id with a yearly
			// interval, and the current time lies inside CurrentPeriodStart plus 365 days.
			Stripe.StripeConfiguration.ApiKey = apiKey;

			SubscriptionListOptions options = new SubscriptionListOptions
			{
				Customer = customer_id,
			};


			var subscriptionService = new Stripe.SubscriptionService();
			IEnumerable<Stripe.Subscription> results = subscriptionService.List(options);

			foreach (var sub in results)
			{
				foreach (var si in sub.Items)
				{
					Console.WriteLine("si.Plan.Interval : " + si.Plan.Interval);
					if (si.Plan.ProductId == product_id && si.Plan.Interval == "year")
					{
						Console.WriteLine("sub.StartDtate : " + sub.StartDate.ToString("yyyy/MM/dd"));
						Console.WriteLine("sub.CurrentPeriodStart : " + sub.CurrentPeriodStart.ToString("yyyy/MM/dd"));

						var st = sub.CurrentPeriodStart;
						var et = st.AddDays(365);
						// Both bounds are inclusive. A period that began 100 days ago passes, and
						// one that began 400 days ago does not.
						if ((st <= DateTime.Now) && (et >= DateTime.Now))
						{
							return true;
						}
					}
				}
			}

			return false;

		}



		//定期購読有無の検索
		public static bool SearchSubscribe(string apiKey, string order_id)
		{
			Stripe.StripeConfiguration.ApiKey = apiKey;

			// Matches subscriptions with active status whose order_id metadata equals the given
			// value.
			var options = new SubscriptionSearchOptions
			{
				Query = "status:'active' AND metadata['order_id']:'" + EscapeSearchValue(order_id) + "'"
			};

			var subscriptionService = new SubscriptionService();
			StripeSearchResult<Subscription> results = subscriptionService.Search(options);

			// Returns true when at least one subscription matches. A null result or a null Data
			// list gives false.
			return results != null && results.Data != null && results.Data.Count > 0;
		}

		public static bool SearchSubscribeByEMailAndProduct(string apiKey, string customer_id, string product_id)
		{
			Stripe.StripeConfiguration.ApiKey = apiKey;

			// The query filters only on active status and the product_id metadata value.
			var options = new SubscriptionSearchOptions
			{
				Query = "status:'active' AND metadata['product_id']:'" + EscapeSearchValue(product_id) + "'"
			};

			var subscriptionService = new SubscriptionService();
			StripeSearchResult<Subscription> results = subscriptionService.Search(options);

			return results != null && results.Data != null && results.Data.Count > 0;

		}

		//本当ならSearchはつかわない方が良い
		public static bool SearchCustomer(string apiKey, string costomer_mailAddr, out string customer_id)
		{
			// Set first, so the out value is null on every path where no customer matches.
			customer_id = null;

			Stripe.StripeConfiguration.ApiKey = apiKey;

			var options = new CustomerSearchOptions
			{
				Query = "email:'" + EscapeSearchValue(costomer_mailAddr) + "'"
			};
			var customerService = new CustomerService();
			StripeSearchResult< Customer> results = customerService.Search(options);

			// When several customers share the address, the first search result is used.
			if ( results.Data.Count > 0)
			{
				customer_id = results.Data[0].Id;
			}

			return customer_id != null;
		}

		private static string EscapeSearchValue(string value)
		{
			if (value == null)
			{
				return null;
			}
			// Backslashes are doubled before quotes are escaped, so the backslash added for a
			// quote is not doubled again. For example, O'Neil becomes O\'Neil.
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}


	}
}
