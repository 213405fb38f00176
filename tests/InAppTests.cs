/*
 * Checks that an in-app banana order adds nothing until the store pays, and then adds 500 bananas.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class InAppTests
	{
		[Fact]
		public void BananaPackIsGrantedOnlyWhenTheStorePays()
		{
			using (var play = new Play(("TotalBananas", 100)))
			{
				InAppPurchase.PedidoPagamento("buybananas1");
				Assert.Equal(100, PlayerPrefs.GetInt("TotalBananas", 0));
				Assert.Contains("store: buybananas1 unpaid", play.Printed);

				// Only after PayForTests(true) does the same order land: 100 + 500 = 600.
				BillingStore.PayForTests(true);
				InAppPurchase.PedidoPagamento("buybananas1");
				Assert.Equal(600, PlayerPrefs.GetInt("TotalBananas", 0));
			}
		}
	}
}
