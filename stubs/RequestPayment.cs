// A stand-in for RequestPayment, the billing service, which can't be had here: every request
// answers unpaid, so nothing passes the purchase check.
using System;

public class RequestPayment
{
	public bool Request()
	{
		Console.WriteLine("payment: not paid");
		return false;
	}
}
