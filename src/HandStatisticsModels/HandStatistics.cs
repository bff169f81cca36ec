/*
 * Holds a minimum, maximum and running total that callers set directly, plus the list of hands
 * they describe. The average is not stored but derived on each call from the total and the current
 * hand count.
 */
using System.Collections.Generic;
using SelvoLio;
using LeakScoring;

namespace HandStatisticsModels;

internal class HandStatistics
{
	private double minimum;

	private double total;

	private double maximum;

	private List<ILeakBusterHand> hands;

	public double GetMinimum()
	{
		return minimum;
	}

	public void SetMinimum(double a)
	{
		minimum = a;
	}

	public double GetTotal()
	{
		return total;
	}

	public void SetTotal(double a)
	{
		total = a;
	}

	/// <summary>
	/// Reads Hands.Count at call time, so it follows the current list, and throws
	/// NullReferenceException if Hands has been set to null.
	/// </summary>
	public double GetAverage()
	{
		return LeakCalculator.Percentage(GetTotal(), Hands.Count);
	}

	public double GetMaximum()
	{
		return maximum;
	}

	public void SetMaximum(double a)
	{
		maximum = a;
	}

	public List<ILeakBusterHand> Hands
	{
		get
		{
			return hands;
		}
		set
		{
			hands = value;
		}
	}

	public HandStatistics()
	{
		hands = new List<ILeakBusterHand>();
	}
}
