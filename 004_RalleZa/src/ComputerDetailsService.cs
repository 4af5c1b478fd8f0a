/*
 * Works out the local time the machine started: it uses the boot time from ComputerDetails when
 * there is one, and otherwise subtracts an uptime from now, read from the performance counter or
 * else from the tick count.
 */
using System;
using System.Diagnostics;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;

internal sealed class ComputerDetailsService : IComputerDetailsService {
	public DateTime GetStartupTime() {
		const string systemDirectory = @"system\";
		const string uptimeCounterName = "System Up Time";

		var uptimeMs = ComputerDetails.GetBootTime();

		if (uptimeMs.HasValue) {
			return uptimeMs.Value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(uptimeMs.Value, DateTimeKind.Local) : uptimeMs.Value;
		}

		double uptimeSecs;

		try {
			using (var counter = new PerformanceCounter(systemDirectory, uptimeCounterName)) {
				// The first sample only primes the counter, and the second reading is the one
				// used.
				counter.NextValue();
				uptimeSecs = counter.NextValue();
			}
		} catch {
			// Masking with int.MaxValue keeps a wrapped tick count non-negative, and the integer
			// division truncates to whole seconds.
			uptimeSecs = (Environment.TickCount & int.MaxValue) / 1000;
		}

		return DateTime.Now.AddSeconds(-uptimeSecs);
	}
}
