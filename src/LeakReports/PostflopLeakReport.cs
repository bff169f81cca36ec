/*
 * Protobuf-serializable leak report whose Leaks list is field 1 and starts empty, so items can be
 * added without a null check.
 */
using System.Collections.Generic;
using LeakBuster.Models;
using ProtoBuf;

namespace LeakReports;

[ProtoContract]
internal class PostflopLeakReport : LeakReportBase
{
	private List<Leak> leaks;

	[ProtoMember(1)]
	public List<Leak> Leaks
	{
		get
		{
			return leaks;
		}
		set
		{
			leaks = value;
		}
	}

	public PostflopLeakReport()
	{
		leaks = new List<Leak>();
	}
}
