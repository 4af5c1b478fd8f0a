/*
 * Sends agent data to a backend by one of two routes: a relay WebSocket manager when it reports a
 * connection, or else a new ServerConnection that is created for the call and disposed afterwards.
 * Most public Set/Report methods put their arguments into two delegates. They pass these to
 * ExecuteRequest, which runs the attempt on a thread-pool task, or to ExecuteRequestSynchronously,
 * which blocks the caller; an optional third stage can end the attempt when the socket route did
 * not complete. The constructor builds the socket manager, and Restart rebuilds it under syncRoot.
 * Incoming socket requests go to handlers kept in a lock-free delegate list, and static flags
 * raise a static event when the combined online state changes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ELLEDEX.Framework.Services.AplLogger.Interfaces;
using RalleZa.Common.Types;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Interfaces.Services;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.Unexpected;
using RalleZa.Types.WebSockets;
using Command = RalleZa.Types.WebSockets.Command;
using RequestManager = RalleZa.Service.Configuration.Communication.IRequestManager;
using WebSocketRequestManager = RalleZa.Service.Communication.WebSocketRequestManager;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia.Edr;
using RalleZa.Types.Automation.ManagedStorage;
using System.Diagnostics;
using System.Linq;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Addons;
using RalleZa.Types.Automation;
using RalleZa.Types.Automation.AgentActionStatus;

public sealed partial class ServiceRequestManager : RequestManager, IStartStoppable
{
	/// <summary>
	/// Online state of the first socket channel. webSocketComunication maps it to the v1 flag, and
	/// only WebSocket_OnConnectionStatusChange changes it. It is static, so every instance shares
	/// it.
	/// </summary>
	static volatile bool isWebSocketOnline = false;

	/// <summary>
	/// Online state of the relay socket held in webSocket. It maps to the v1Test flag and is
	/// changed only in WebSocket4_OnConnectionStatusChange. It is static and shared across
	/// instances, like the flag above.
	/// </summary>
	static volatile bool isWebSocket4Online = false;

	/// <summary>
	/// Serializes the before/after comparison of both online flags and the raising of the event, so
	/// each change is measured against a consistent earlier value.
	/// </summary>
	static object webSocketLockObject = new Object();

	/// <summary>
	/// Guards Start, Stop and Restart, so the socket manager is not torn down and rebuilt while
	/// another thread is starting it.
	/// </summary>
	readonly object syncRoot = new object();

	/// <summary>
	/// Hash of the network interface list sent last, or null when the next list must be sent
	/// whatever its content. RegisterNetworkInterfacesV2 swaps it atomically.
	/// </summary>
	String systemInfoHash;

	readonly IRuntimeSettings runtimeSettings;

	readonly IServiceConfigurationService configurationService;

	/// <summary>
	/// Given to the socket manager and to its connection settings in ResetWebSocket4, so cancelling
	/// it reaches each manager built there.
	/// </summary>
	readonly CancellationToken cancellationToken;

	/// <summary>
	/// Current relay socket manager. It is null when no relay URL is configured, after Stop, or
	/// when building it failed. Every request checks IsConnected on it before falling back to a
	/// ServerConnection.
	/// </summary>
	WebSocketRequestManager webSocket;

	/// <summary>
	/// Multicast list of request handlers. It is changed only through the compare-and-swap loops
	/// below and is read by WebSocket4_OnRequestReceived.
	/// </summary>
	Action<Request> onRequestReceived;

	public ServiceRequestManager(IRuntimeSettings runtimeSettings, IServiceConfigurationService configurationService, CancellationToken cancellationToken)
	{
		this.runtimeSettings = runtimeSettings;
		this.cancellationToken = cancellationToken;
		this.configurationService = configurationService;
		// Builds the socket manager but does not start it. Until Start or Restart runs,
		// IsConnected is not true, so every request goes through a ServerConnection.
		ResetWebSocket4();
	}

	/// <summary>
	/// Folds the two static flags into one value: None when both are false, v1 for the first
	/// channel, v1Test for the relay, and both bits when both are online. For example, first
	/// channel offline and relay online gives v1Test alone.
	/// </summary>
	static WebSocketCommunication webSocketComunication()
	{
		WebSocketCommunication result = WebSocketCommunication.None;
		if (isWebSocketOnline)
		{
			result |= WebSocketCommunication.v1;
		}
		if (isWebSocket4Online)
		{
			result |= WebSocketCommunication.v1Test;
		}
		return result;
	}

	public delegate void ConnectionStatusHandler(WebSocketCommunication newMode);

	/// <summary>
	/// Raised only when the value from webSocketComunication actually changes, and always while
	/// webSocketLockObject is held.
	/// </summary>
	static event ConnectionStatusHandler OnWebSocketConnectivityChange;

	/// <summary>
	/// Subscribes the callback, then calls it once at once with the current combined state, so a
	/// new subscriber does not wait for the next change. A null callback adds nothing and is not
	/// invoked. The first call runs outside webSocketLockObject, so a change raised at the same
	/// moment may reach the callback before this initial value.
	/// </summary>
	public static void NotifyConnectionStatus(ConnectionStatusHandler callback)
	{
		OnWebSocketConnectivityChange += callback;
		if (callback != null)
		{
			callback(webSocketComunication());
		}
	}

	/// <summary>
	/// Removing a callback that was never added leaves the event as it was.
	/// </summary>
	public static void UnsubscribeConnectionStatus(ConnectionStatusHandler callback)
	{
		OnWebSocketConnectivityChange -= callback;
	}

	/// <summary>
	/// Adds a handler without a lock. It reads the current list, builds a combined copy, and stores
	/// the copy only if no other thread replaced the list in between; otherwise it tries again.
	/// Delegates are immutable, so a reader holding the old list still sees a complete list. Adding
	/// the same handler twice makes it run twice per request.
	/// </summary>
	public void AddRequestReceivedHandler(Action<Request> requestHandler)
	{
		while (true)
		{
			Action<Request> tmp1 = onRequestReceived;
			Action<Request> tmp2 = (Action<Request>)Delegate.Combine(tmp1, requestHandler);
			if (Interlocked.CompareExchange(ref onRequestReceived, tmp2, tmp1) == tmp1)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Uses the same retry loop with Delegate.Remove, which drops the last occurrence of the
	/// handler. Removing the final handler leaves the field null, which
	/// WebSocket4_OnRequestReceived treats as having no listeners.
	/// </summary>
	public void RemoveRequestReceivedHandler(Action<Request> requestHandler)
	{
		while (true)
		{
			Action<Request> tmp1 = onRequestReceived;
			Action<Request> tmp2 = (Action<Request>)Delegate.Remove(tmp1, requestHandler);
			if (Interlocked.CompareExchange(ref onRequestReceived, tmp2, tmp1) == tmp1)
			{
				break;
			}
		}
	}

	#region UpdateData

	/// <summary>
	/// Shows the usual shape of an update method. ExecuteRequest returns at once. On a pool thread
	/// it sends over the socket when that is connected, and otherwise calls the numbered server
	/// method through a new ServerConnection. Failures are only logged, so the caller never learns
	/// whether the data arrived.
	/// </summary>
	public void SetComputerDetails(ComputerDetails computerDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetComputerDetails(computerDetails);
		}, (communication) =>
		{
			// The server variant takes the computer identifier from runtime settings as its first
			// argument, while the socket call receives only the data.
			communication.SetComputerDetails2(runtimeSettings.ComputerIdentifier, computerDetails);
		});
	}

	public void SetServices(InstalledServices installedServices)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetServices(installedServices);
		}, (communication) =>
		{
			communication.SetServices2(runtimeSettings.ComputerIdentifier, installedServices);
		});
	}

	public void SetAllServices(InstalledServices installedServices)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAllServices(installedServices);
		}, (communication) =>
		{
			communication.SetAllServices2(runtimeSettings.ComputerIdentifier, installedServices);
		});
	}

	public void SetLoggedInUsers(LoggedInUsers loggedInUsers)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetLoggedInUsers(loggedInUsers);
		}, (communication) =>
		{
			communication.SetLoggedInUsers2(runtimeSettings.ComputerIdentifier, loggedInUsers);
		});
	}

	/// <summary>
	/// Sends the interface list at most once for each distinct content. It builds a text key from
	/// every MAC address with its IPv4 and IPv6 lists, hashes the key, and sends only when the hash
	/// differs from the one stored by the previous call. The send blocks the caller, and any
	/// failure, including a null interface array, is logged rather than thrown.
	/// </summary>
	public void RegisterNetworkInterfacesV2(NetworkInterfacesData data)
	{
		try
		{
			// Stop sending data when it is not changed
			var networkInterfaces = data.NetworkInterfaces;
			// Each interface becomes MAC-ipv4list-ipv6list, with addresses joined by semicolons
			// and interfaces by commas. One interface with MAC M, IPv4 [a, b] and no IPv6 gives
			// "M-a;b-". Order counts, so the same interfaces listed in another order hash
			// differently and are sent again.
			var networkInterfacesString =
				String.Join(",", networkInterfaces.Select(item => item.MacAddress + "-" + String.Join(";", item.IpV4Addresses) + "-" + String.Join(";", item.IpV6Addresses)));
			var infoStr = "RegisterNetworkInterfacesV2 " + networkInterfacesString;
			var logString = $"RegisterNetworkInterfacesV2 totalNetworksCount:{networkInterfaces.Length}";
			String newHash = null;
			try
			{
				// logString is passed to the hashing helper together with the key. If hashing
				// throws, newHash stays null and the exchange below stores null.
				newHash = ELLEDEX.Framework.Utils.Encryption.HashStringSHA512(infoStr, logString);
			}
			catch (Exception ex)
			{
				HandleRuntimeException(ex);
			}

			// We do not need to send same data multiple times
			if (Interlocked.Exchange(ref systemInfoHash, newHash) != newHash)
			{
				// Passing a null exception turns this into a plain progress log line.
				WriteRuntimeException($"RegisterNetworkInterfacesV2 -> interfaces:{networkInterfaces.Length}", null);
				try
				{
					// Runs synchronously, so an exception from the server stage is thrown here and
					// reaches the catch below. With ExecuteRequest it would be logged on another
					// thread and the stored hash would stay set.
					ExecuteRequestSynchronously(() =>
					{
						webSocket.RegisterNetworkInterfacesV2(data);
					}, (communication) =>
					{
						communication.RegisterNetworkInterfaces(runtimeSettings.ComputerIdentifier, data);
					});
					WriteRuntimeException("RegisterNetworkInterfacesV2 -> OK", null);
				}
				catch (Exception e)
				{
					// Clearing the hash makes the next call send even identical data, instead of
					// treating the failed list as delivered.
					systemInfoHash = null;
					HandleRuntimeException(e);
				}
			}

		}
		catch (Exception ex)
		{
			HandleRuntimeException(ex);
		}
	}

	/// <summary>
	/// Unlike RegisterNetworkInterfacesV2, there is no check for repeats here: every call is queued
	/// and sent.
	/// </summary>
	public void SetNetworkStatuses(NetworkStatuses networkStatuses)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetNetworkStatuses(networkStatuses);
		}, (communication) =>
		{
			communication.SetNetworkStatuses2(runtimeSettings.ComputerIdentifier, networkStatuses);
		});
	}

	public void SetTasks(Tasks tasks)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetTasks(tasks);
		}, (communication) =>
		{
			communication.SetTasks2(runtimeSettings.ComputerIdentifier, tasks);
		});
	}

	public void SetProcesses(RunningProcesses processes)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetProcesses(processes);
		}, (communication) =>
		{
			communication.SetProcesses2(runtimeSettings.ComputerIdentifier, processes);
		});
	}

	public void SetHardDrives(HardDrives hardDrives)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetHardDrives(hardDrives);
		}, (communication) =>
		{
			communication.SetHardDrives2(runtimeSettings.ComputerIdentifier, hardDrives);
		});
	}

	/// <summary>
	/// Blocks the caller and runs three stages. It tries the relay socket first. If that is not
	/// connected or throws, it tries SendToOnline with the state wrapped under the computer
	/// identifier. Only when SendToOnline returns false does it open a ServerConnection.
	/// </summary>
	public void SetTerminalState(TerminalState terminalState)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetTerminalState(terminalState);
		}, (communication) =>
		{
			communication.SetTerminalState2(runtimeSettings.ComputerIdentifier, terminalState);
		}, () =>
		{
			// Data packet based on computer Identifier, use it for send quickly when is possible (for web sockets)
			object response;
			// The out response is discarded; only the boolean result decides whether the server
			// stage is skipped.
			return SendToOnline(Command.SetTerminalState, new ComputerDataWrapper<TerminalState>
			{
				Identifier = runtimeSettings.ComputerIdentifier,
				Data = terminalState,
			}, out response);
		});
	}

	/// <summary>
	/// Same three stages as SetTerminalState, with the SetPowerShellState command for the
	/// SendToOnline attempt.
	/// </summary>
	public void SetPowerShellState(PowerShellState powerShellState)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetPowerShellState(powerShellState);
		}, (communication) =>
		{
			communication.SetPowerShellState2(runtimeSettings.ComputerIdentifier, powerShellState);
		}, () =>
		{
			// Data packet based on computer Identifier, use it for send quickly when is possible (for web sockets)
			object response;
			return SendToOnline(Command.SetPowerShellState, new ComputerDataWrapper<PowerShellState>
			{
				Identifier = runtimeSettings.ComputerIdentifier,
				Data = powerShellState,
			}, out response);
		});
	}

	public void SetHardwareInfo(HardwareInfo hardwareInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetHardwareInfo(hardwareInfo);
		}, (communication) =>
		{
			communication.SetHardwareInfo2(runtimeSettings.ComputerIdentifier, hardwareInfo);
		});
	}

	public void SetHardwareHistory(HardwareHistory hardwareHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetHardwareHistory(hardwareHistory);
		}, (communication) =>
		{
			communication.SetHardwareHistory2(runtimeSettings.ComputerIdentifier, hardwareHistory);
		});
	}

	public void SetEventLogSources(EventLogSources sources)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetEventLogSources(sources);
		}, (communication) =>
		{
			communication.SetEventLogSources2(runtimeSettings.ComputerIdentifier, sources);
		});
	}

	public void SetAllEventLogSources(EventLogSources sources)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAllEventLogSources(sources);
		}, (communication) =>
		{
			communication.SetAllEventLogSources2(runtimeSettings.ComputerIdentifier, sources);
		});
	}

	/// <summary>
	/// All four arguments go unchanged to both routes; the server variant adds the computer
	/// identifier in front of them.
	/// </summary>
	public void SetEventLogItems(string sourceLog, String syncAnchor, int maxTotalCountOfEntries, EventLogItem[] eventLogItems)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetEventLogItems(sourceLog, syncAnchor, maxTotalCountOfEntries, eventLogItems);
		}, (communication) =>
		{
			communication.SetEventLogItems2(runtimeSettings.ComputerIdentifier, sourceLog, syncAnchor, maxTotalCountOfEntries, eventLogItems);
		});
	}

	public void SetEventLogItemsByType(string sourceLog, string syncAnchor, int totalEntriesPerEntryType, bool loadErrors, bool loadWarnings, bool loadInformation, EventLogItem[] eventLogItems)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetEventLogItemsByType(sourceLog, syncAnchor, totalEntriesPerEntryType, loadErrors, loadWarnings, loadInformation, eventLogItems);
		}, (communication) =>
		{
			communication.SetEventLogItemsByType2(runtimeSettings.ComputerIdentifier, sourceLog, syncAnchor, totalEntriesPerEntryType, loadErrors, loadWarnings, loadInformation, eventLogItems);
		});
	}

	public void SetEventLogItemDetails(String sourceLog, String syncAnchor, int entryNumber, EventLogItemDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetEventLogItemDetails(sourceLog, syncAnchor, entryNumber, details);
		}, (communication) =>
		{
			communication.SetEventLogItemDetails2(runtimeSettings.ComputerIdentifier, sourceLog, syncAnchor, entryNumber, details);
		});
	}

	public void SetCPUHistory(CPUHistory cpuHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetCPUHistory(cpuHistory);
		}, (communication) =>
		{
			communication.SetCPUHistory2(runtimeSettings.ComputerIdentifier, cpuHistory);
		});
	}

	public void SetMemoryHistory(MemoryHistory memoryHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetMemoryHistory(memoryHistory);
		}, (communication) =>
		{
			communication.SetMemoryHistory2(runtimeSettings.ComputerIdentifier, memoryHistory);
		});
	}

	public void SetNetworkHistory(NetworkHistory networkHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetNetworkHistory(networkHistory);
		}, (communication) =>
		{
			communication.SetNetworkHistory2(runtimeSettings.ComputerIdentifier, networkHistory);
		});
	}

	public void SetPingHistories(PingHistory[] pingHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPingHistories(pingHistory);
		}, (communication) =>
		{
			communication.SetPingHistories2(runtimeSettings.ComputerIdentifier, pingHistory);
		});
	}

	/// <summary>
	/// Unlike most update methods, neither route sends the computer identifier; the destination
	/// string is the only key sent with the history.
	/// </summary>
	public void SetPingHistory(String destination, PingHistory pingHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPingHistory(destination, pingHistory);
		}, (communication) =>
		{
			communication.SetPingHistory(destination, pingHistory);
		});
	}

	/// <summary>
	/// Keyed like SetPingHistory: destination plus data, and no computer identifier on either
	/// route.
	/// </summary>
	public void SetPortStatuses(String destination, PortStatuses portStatus)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPortStatuses(destination, portStatus);
		}, (communication) =>
		{
			communication.SetPortStatuses(destination, portStatus);
		});
	}

	/// <summary>
	/// Passes secure as false, so the ServerConnection fallback ignores runtimeSettings.Secure. The
	/// null requestor is the same as the default. The server variant is given only the errors,
	/// without the computer identifier.
	/// </summary>
	public void ReportErrors(ErrorType errors)
	{
		ExecuteRequest(() =>
		{
			webSocket.ReportErrors(errors);
		}, (communication) =>
		{
			communication.ReportErrors2(errors);
		}, null, null, false);
	}

	public void SetIISDetails(IISDetails iisDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetIISDetails(iisDetails);
		}, (communication) =>
		{
			communication.SetIISDetails2(runtimeSettings.ComputerIdentifier, iisDetails);
		});
	}

	public void SetIISWebSites(IISWebSites webSites)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetIISWebSites(webSites);
		}, (communication) =>
		{
			communication.SetIISWebSites2(runtimeSettings.ComputerIdentifier, webSites);
		});
	}

	public void SetIISApplicationPools(IISApplicationPools applicationPools)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetIISApplicationPools(applicationPools);
		}, (communication) =>
		{
			communication.SetIISApplicationPools2(runtimeSettings.ComputerIdentifier, applicationPools);
		});
	}

	public void SetADDetails(ADDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADDetails(details);
		}, (communication) =>
		{
			communication.SetADDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetADUser(ADUser details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADUser(details);
		}, (communication) =>
		{
			communication.SetADUser2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetADUserGroups(ADUserGroups userGroups)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADUserGroups(userGroups);
		}, (communication) =>
		{
			communication.SetADUserGroups2(runtimeSettings.ComputerIdentifier, userGroups);
		});
	}

	public void SetADUserSearchResult(ADUserSearchResult searchResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADUserSearchResult(searchResult);
		}, (communication) =>
		{
			communication.SetADUserSearchResult2(runtimeSettings.ComputerIdentifier, searchResult);
		});
	}

	public void SetADLockedUsers(ADLockedUsers users)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADLockedUsers(users);
		}, (communication) =>
		{
			communication.SetADLockedUsers2(runtimeSettings.ComputerIdentifier, users);
		});
	}

	public void SetADGroup(ADGroup details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADGroup(details);
		}, (communication) =>
		{
			communication.SetADGroup2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetADGroupSearchResult(ADGroupSearchResult searchResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetADGroupSearchResult(searchResult);
		}, (communication) =>
		{
			communication.SetADGroupSearchResult2(runtimeSettings.ComputerIdentifier, searchResult);
		});
	}

	/// <summary>
	/// force is passed unchanged to both routes; this method does not act on it.
	/// </summary>
	public void SetPCConfiguration(PCConfiguration pcConfiguration, bool force)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPCConfiguration(pcConfiguration, force);
		}, (communication) =>
		{
			communication.SetPCConfiguration(runtimeSettings.ComputerIdentifier, pcConfiguration, force);
		});
	}

	public void SetFolderContent(FolderContent folderContent)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetFolderContent(folderContent);
		}, (communication) =>
		{
			communication.SetFolderContent2(runtimeSettings.ComputerIdentifier, folderContent);
		});
	}

	public void SetFolderContentV2(FolderContentV2 folderContent)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetFolderContentV2(folderContent);
		}, (communication) =>
		{
			communication.SetFolderContentV22(runtimeSettings.ComputerIdentifier, folderContent);
		});
	}

	/// <summary>
	/// Skips the socket: file content always goes through a new ServerConnection on a pool thread,
	/// and failures are only logged.
	/// </summary>
	public void SetFileContent(FileContent fileContent)
	{
		ExecuteServerRequestAsync((communication) =>
		{
			communication.SetFileContent2(runtimeSettings.ComputerIdentifier, fileContent);
		});
	}

	/// <summary>
	/// Server-only and blocking. It waits for the upload, and an error from GetClient or from the
	/// call reaches the caller, because ExecuteServerRequest catches nothing.
	/// </summary>
	public void SendDiagnosticLogsPackage(string filename, FileContent fileContent)
	{
		ExecuteServerRequest((communication) =>
		{
			communication.SendDiagnosticLogsPackage2(runtimeSettings.ComputerIdentifier, filename, fileContent);
		});
	}

	/// <summary>
	/// Same server-only background route as SetFileContent.
	/// </summary>
	public void SetFileTail(FileTail fileTail)
	{
		ExecuteServerRequestAsync((communication) =>
		{
			communication.SetFileTail2(runtimeSettings.ComputerIdentifier, fileTail);
		});
	}

	public void SetWUUpdatesStatus(WUStatus wUStatus)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWUUpdatesStatus(wUStatus);
		}, (communication) =>
		{
			communication.SetWUUpdatesStatus2(runtimeSettings.ComputerIdentifier, wUStatus);
		});
	}

	public void SetExchangeServers(ExchangeServers servers)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeServers(servers);
		}, (communication) =>
		{
			communication.SetExchangeServers2(runtimeSettings.ComputerIdentifier, servers);
		});
	}

	public void SetExchangeMailboxes(ExchangeMailboxesSearchResult details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeMailboxes(details);
		}, (communication) =>
		{
			communication.SetExchangeMailboxes2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetExchangeMailbox(ExchangeMailbox details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeMailbox(details);
		}, (communication) =>
		{
			communication.SetExchangeMailbox2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetExchangeMailboxStatistics(ExchangeMailboxStatistics statistics)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeMailboxStatistics(statistics);
		}, (communication) =>
		{
			communication.SetExchangeMailboxStatistics2(runtimeSettings.ComputerIdentifier, statistics);
		});
	}

	public void SetExchangeMailboxMAPIConnectivity(ExchangeMailboxMAPIConnectivity sessions)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeMailboxMAPIConnectivity(sessions);
		}, (communication) =>
		{
			communication.SetExchangeMailboxMAPIConnectivity2(runtimeSettings.ComputerIdentifier, sessions);
		});
	}

	public void SetExchangeActiveQueues(ExchangeQueues queues)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeActiveQueues(queues);
		}, (communication) =>
		{
			communication.SetExchangeActiveQueues2(runtimeSettings.ComputerIdentifier, queues);
		});
	}

	public void SetExchangeQueue(ExchangeQueue details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeQueue(details);
		}, (communication) =>
		{
			communication.SetExchangeQueue2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetExchangeServerHealth(ExchangeServerHealth healthInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeServerHealth(healthInfo);
		}, (communication) =>
		{
			communication.SetExchangeServerHealth2(runtimeSettings.ComputerIdentifier, healthInfo);
		});
	}

	public void SetExchangeMailboxProtocols(ExchangeMailboxProtocols protocols)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeMailboxProtocols(protocols);
		}, (communication) =>
		{
			communication.SetExchangeMailboxProtocols2(runtimeSettings.ComputerIdentifier, protocols);
		});
	}

	public void SetExchangeDatabases(ExchangeDatabases databases)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeDatabases(databases);
		}, (communication) =>
		{
			communication.SetExchangeDatabases2(runtimeSettings.ComputerIdentifier, databases);
		});
	}

	public void SetExchangeDatabase(ExchangeDatabase details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeDatabase(details);
		}, (communication) =>
		{
			communication.SetExchangeDatabase2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetExchangeReplicationHealthTestResults(ExchangeReplicationTestResults healthResults)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeReplicationHealthTestResults(healthResults);
		}, (communication) =>
		{
			communication.SetExchangeReplicationHealthTestResults2(runtimeSettings.ComputerIdentifier, healthResults);
		});
	}

	public void SetExchangeServerTransportLimits(ExchangeServerTransportLimits transportLimits)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeServerTransportLimits(transportLimits);
		}, (communication) =>
		{
			communication.SetExchangeServerTransportLimits2(runtimeSettings.ComputerIdentifier, transportLimits);
		});
	}

	public void SetExchangeReceiveConnectors(ExchangeReceiveConnectors connectorsInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeReceiveConnectors(connectorsInfo);
		}, (communication) =>
		{
			communication.SetExchangeReceiveConnectors2(runtimeSettings.ComputerIdentifier, connectorsInfo);
		});
	}

	public void SetExchangeReceiveConnector(ExchangeReceiveConnector connectorInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeReceiveConnector(connectorInfo);
		}, (communication) =>
		{
			communication.SetExchangeReceiveConnector2(runtimeSettings.ComputerIdentifier, connectorInfo);
		});
	}

	public void SetExchangeSendConnectors(ExchangeSendConnectors mailboxes)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeSendConnectors(mailboxes);
		}, (communication) =>
		{
			communication.SetExchangeSendConnectors2(runtimeSettings.ComputerIdentifier, mailboxes);
		});
	}

	public void SetExchangeSendConnector(ExchangeSendConnector connectorInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetExchangeSendConnector(connectorInfo);
		}, (communication) =>
		{
			communication.SetExchangeSendConnector2(runtimeSettings.ComputerIdentifier, connectorInfo);
		});
	}

	public void SetAllPerformanceCounterCategories(RalleZa.Types.PerformanceCounters.PerformanceCounterCategories counters)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAllPerformanceCounterCategories(counters);
		}, (communication) =>
		{
			communication.SetAllPerformanceCounterCategories2(runtimeSettings.ComputerIdentifier, counters);
		});
	}

	public void SetPerformanceCounterInstances(string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances counters)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPerformanceCounterInstances(categoryName, counters);
		}, (communication) =>
		{
			communication.SetPerformanceCounterInstances2(runtimeSettings.ComputerIdentifier, categoryName, counters);
		});
	}

	public void SetPerformanceCounters(String category, String instance, RalleZa.Types.PerformanceCounters.PerformanceCounters counters)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPerformanceCounters(category, instance, counters);
		}, (communication) =>
		{
			communication.SetPerformanceCounters2(runtimeSettings.ComputerIdentifier, category, instance, counters);
		});
	}

	public void SetPerformanceCounterCategories(CounterCategories counters)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPerformanceCounterCategories(counters);
		}, (communication) =>
		{
			communication.SetPerformanceCounterCategories2(runtimeSettings.ComputerIdentifier, counters);
		});
	}

	public void SetPerformanceCounterCategory(CounterCategory counters)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPerformanceCounterCategory(counters);
		}, (communication) =>
		{
			communication.SetPerformanceCounterCategory2(runtimeSettings.ComputerIdentifier, counters);
		});
	}

	public void SetPerformanceCounterHistory(CounterHistory counterHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPerformanceCounterHistory(counterHistory);
		}, (communication) =>
		{
			communication.SetPerformanceCounterHistory2(runtimeSettings.ComputerIdentifier, counterHistory);
		});
	}

	public void SetInstalledApplications(InstalledApplications softwareInventory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetInstalledApplications(softwareInventory);
		}, (communication) =>
		{
			communication.SetInstalledApplications2(runtimeSettings.ComputerIdentifier, softwareInventory);
		});
	}

	public void SetInstalledApplicationDetails(InstalledApplicationDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetInstalledApplicationDetails(details);
		}, (communication) =>
		{
			communication.SetInstalledApplicationDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetVirtualServer(VirtualServer vserver)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVirtualServer(vserver);
		}, (communication) =>
		{
			communication.SetVirtualServer2(runtimeSettings.ComputerIdentifier, vserver);
		});
	}

	/// <summary>
	/// Blocks until the socket send or the server fallback finishes, and passes on any exception
	/// the server stage throws.
	/// </summary>
	public void SendAgentData(DataPacketDto data)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SendAgentData(data);
		}, (communication) =>
		{
			communication.SendAgentData2(runtimeSettings.ComputerIdentifier, data);
		});
	}

	public void SetVirtualMachineDetails(VirtualMachineDetails virtualMachineDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVirtualMachineDetails(virtualMachineDetails);
		}, (communication) =>
		{
			communication.SetVirtualMachineDetails2(runtimeSettings.ComputerIdentifier, virtualMachineDetails);
		});
	}

	public void SetVirtualMachineReplicationStatuses(VirtualMachineReplicationStatuses virtualMachineReplicationStatuses)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVirtualMachineReplicationStatuses(virtualMachineReplicationStatuses);
		}, (communication) =>
		{
			communication.SetVirtualMachineReplicationStatuses2(runtimeSettings.ComputerIdentifier, virtualMachineReplicationStatuses);
		});
	}

	public void SetPrinters(Printers printers)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPrinters(printers);
		}, (communication) =>
		{
			communication.SetPrinters2(runtimeSettings.ComputerIdentifier, printers);
		});
	}

	public void SetPrinterDetails(PrinterDetails printerDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPrinterDetails(printerDetails);
		}, (communication) =>
		{
			communication.SetPrinterDetails2(runtimeSettings.ComputerIdentifier, printerDetails);
		});
	}

	public void SetScreens(Screens screenNames)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetScreens(screenNames);
		}, (communication) =>
		{
			communication.SetScreens2(runtimeSettings.ComputerIdentifier, screenNames);
		});
	}

	public void SetScreenDetails(ScreenDetails screenDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetScreenDetails(screenDetails);
		}, (communication) =>
		{
			communication.SetScreenDetails2(runtimeSettings.ComputerIdentifier, screenDetails);
		});
	}

	public void SetWebcamDetails(WebcamDetails webcamDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWebcamDetails(webcamDetails);
		}, (communication) =>
		{
			communication.SetWebcamDetails2(runtimeSettings.ComputerIdentifier, webcamDetails);
		});
	}

	public void SetVMwareTopology(VMwareTopology topology)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareTopology(topology);
		}, (communication) =>
		{
			communication.SetVMwareTopology2(runtimeSettings.ComputerIdentifier, topology);
		});
	}

	public void SetVMwareDatacenterDetails(VMwareDatacenterDetails datacenterDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareDatacenterDetails(datacenterDetails);
		}, (communication) =>
		{
			communication.SetVMwareDatacenterDetails2(runtimeSettings.ComputerIdentifier, datacenterDetails);
		});
	}

	public void SetVMwareClusterDetails(VMwareClusterDetails clusterDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareClusterDetails(clusterDetails);
		}, (communication) =>
		{
			communication.SetVMwareClusterDetails2(runtimeSettings.ComputerIdentifier, clusterDetails);
		});
	}

	public void SetVMwareHostDetails(VMwareHostDetails hostDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareHostDetails(hostDetails);
		}, (communication) =>
		{
			communication.SetVMwareHostDetails2(runtimeSettings.ComputerIdentifier, hostDetails);
		});
	}

	public void SetVMwareVirtualMachineDetails(VMwareVirtualMachineDetails virtualMachineDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareVirtualMachineDetails(virtualMachineDetails);
		}, (communication) =>
		{
			communication.SetVMwareVirtualMachineDetails2(runtimeSettings.ComputerIdentifier, virtualMachineDetails);
		});
	}

	public void SetVMwareVirtualMachineSnapshots(VMwareVirtualMachineSnapshots virtualMachineSnapshots)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareVirtualMachineSnapshots(virtualMachineSnapshots);
		}, (communication) =>
		{
			communication.SetVMwareVirtualMachineSnapshots2(runtimeSettings.ComputerIdentifier, virtualMachineSnapshots);
		});
	}

	public void SetVMwareVirtualMachineSnapshotDetails(VMwareVirtualMachineSnapshot snapshotDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareVirtualMachineSnapshotDetails(snapshotDetails);
		}, (communication) =>
		{
			communication.SetVMwareVirtualMachineSnapshotDetails2(runtimeSettings.ComputerIdentifier, snapshotDetails);
		});
	}

	public void SetVMwareEvents(VMwareEvents events)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareEvents(events);
		}, (communication) =>
		{
			communication.SetVMwareEvents2(runtimeSettings.ComputerIdentifier, events);
		});
	}

	public void SetVMwareAlarms(VMwareAlarms alarms)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareAlarms(alarms);
		}, (communication) =>
		{
			communication.SetVMwareAlarms2(runtimeSettings.ComputerIdentifier, alarms);
		});
	}

	public void SetVMwareSearchResult(VMwareSearchResult searchResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetVMwareSearchResult(searchResult);
		}, (communication) =>
		{
			communication.SetVMwareSearchResult2(runtimeSettings.ComputerIdentifier, searchResult);
		});
	}

	public void SetXenServerHosts(XenServerHosts hosts)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetXenServerHosts(hosts);
		}, (communication) =>
		{
			communication.SetXenServerHosts2(runtimeSettings.ComputerIdentifier, hosts);
		});
	}

	public void SetXenServerVMs(XenServerVMs vms)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetXenServerVMs(vms);
		}, (communication) =>
		{
			communication.SetXenServerVMs2(runtimeSettings.ComputerIdentifier, vms);
		});
	}

	public void SetXenServerHostDetails(XenServerHostDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetXenServerHostDetails(details);
		}, (communication) =>
		{
			communication.SetXenServerHostDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetXenServerVMDetails(XenServerVMDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetXenServerVMDetails(details);
		}, (communication) =>
		{
			communication.SetXenServerVMDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetXenServerVMSnapshots(XenServerVMSnapshots snapshots)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetXenServerVMSnapshots(snapshots);
		}, (communication) =>
		{
			communication.SetXenServerVMSnapshots2(runtimeSettings.ComputerIdentifier, snapshots);
		});
	}

	public void SetAzureSubscriptions(AzureSubscriptions subscriptions)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAzureSubscriptions(subscriptions);
		}, (communication) =>
		{
			communication.SetAzureSubscriptions2(runtimeSettings.ComputerIdentifier, subscriptions);
		});
	}

	public void SetAzureSubscriptionOverview(AzureSubscriptionOverview overview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAzureSubscriptionOverview(overview);
		}, (communication) =>
		{
			communication.SetAzureSubscriptionOverview2(runtimeSettings.ComputerIdentifier, overview);
		});
	}

	public void SetAzureSubscriptionDetails(AzureSubscriptionDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAzureSubscriptionDetails(details);
		}, (communication) =>
		{
			communication.SetAzureSubscriptionDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetAzureVirtualMachinesInstances(AzureVirtualMachineInstances instances)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAzureVirtualMachinesInstances(instances);
		}, (communication) =>
		{
			communication.SetAzureVirtualMachinesInstances2(runtimeSettings.ComputerIdentifier, instances);
		});
	}

	public void SetAzureVirtualMachineInstanceDetails(AzureVirtualMachineInstanceDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAzureVirtualMachineInstanceDetails(details);
		}, (communication) =>
		{
			communication.SetAzureVirtualMachineInstanceDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetAmazonRegions(AmazonRegions regions)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonRegions(regions);
		}, (communication) =>
		{
			communication.SetAmazonRegions2(runtimeSettings.ComputerIdentifier, regions);
		});
	}

	public void SetAmazonOverview(AmazonOverview overview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonOverview(overview);
		}, (communication) =>
		{
			communication.SetAmazonOverview2(runtimeSettings.ComputerIdentifier, overview);
		});
	}

	public void SetAmazonVirtualMachinesInstances(AmazonVirtualMachineInstances instances)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonVirtualMachinesInstances(instances);
		}, (communication) =>
		{
			communication.SetAmazonVirtualMachinesInstances2(runtimeSettings.ComputerIdentifier, instances);
		});
	}

	public void SetAmazonVirtualMachineInstanceDetails(AmazonVirtualMachineInstanceDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonVirtualMachineInstanceDetails(details);
		}, (communication) =>
		{
			communication.SetAmazonVirtualMachineInstanceDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetAmazonAlarms(AmazonAlarms alarms)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonAlarms(alarms);
		}, (communication) =>
		{
			communication.SetAmazonAlarms2(runtimeSettings.ComputerIdentifier, alarms);
		});
	}

	public void SetAmazonAlarmDetails(AmazonAlarmDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAmazonAlarmDetails(details);
		}, (communication) =>
		{
			communication.SetAmazonAlarmDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetSNMPAgents(SNMPAgents agents)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSNMPAgents(agents);
		}, (communication) =>
		{
			communication.SetSNMPAgents2(runtimeSettings.ComputerIdentifier, agents);
		});
	}

	/// <summary>
	/// Keyed by agent address; neither route adds the computer identifier.
	/// </summary>
	public void SetSNMPAgentVariables(string agentAddress, SNMPAgentVariables variables)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSNMPAgentVariables(agentAddress, variables);
		}, (communication) =>
		{
			communication.SetSNMPAgentVariables(agentAddress, variables);
		});
	}

	/// <summary>
	/// The network identifier is the key on both routes, and the server variant is not given the
	/// computer identifier.
	/// </summary>
	public void SetSNMPNotificationVariables(string networkIdentifier, SNMPAgentVariables variables)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSNMPNotificationVariables(networkIdentifier, variables);
		}, (communication) =>
		{
			communication.SetSNMPNotificationVariables2(networkIdentifier, variables);
		});
	}

	public void SetSecurity(Security security)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSecurity(security);
		}, (communication) =>
		{
			communication.SetSecurity2(runtimeSettings.ComputerIdentifier, security);
		});
	}

	public void SetWindowsBackupOverview(WinBackupOverview overview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWindowsBackupOverview(overview);
		}, (communication) =>
		{
			communication.SetWindowsBackupOverview2(runtimeSettings.ComputerIdentifier, overview);
		});
	}

	public void SetWindowsBackupJobs(WinBackupJobs jobs)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWindowsBackupJobs(jobs);
		}, (communication) =>
		{
			communication.SetWindowsBackupJobs2(runtimeSettings.ComputerIdentifier, jobs);
		});
	}

	public void SetAssets(Assets assets)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAssets(assets);
		}, (communication) =>
		{
			communication.SetAssets2(runtimeSettings.ComputerIdentifier, assets);
		});
	}

	public void SetSqlServerInfo(DbServer serverInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerInfo(serverInfo);
		}, (communication) =>
		{
			communication.SetSqlServerInfo2(runtimeSettings.ComputerIdentifier, serverInfo);
		});
	}

	public void SetSqlServerDatabases(DbDatabases databases)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerDatabases(databases);
		}, (communication) =>
		{
			communication.SetSqlServerDatabases2(runtimeSettings.ComputerIdentifier, databases);
		});
	}

	public void SetSqlServerDatabaseTables(DbTables tables)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerDatabaseTables(tables);
		}, (communication) =>
		{
			communication.SetSqlServerDatabaseTables2(runtimeSettings.ComputerIdentifier, tables);
		});
	}

	public void SetSqlServerLog(SqlServerLogsData data)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerLog(data);
		}, (communication) =>
		{
			communication.SetSqlServerLog2(runtimeSettings.ComputerIdentifier, data);
		});
	}

	public void SetSqlServerQueryResult(SqlQueryResult sqlQueryResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerQueryResult(sqlQueryResult);
		}, (communication) =>
		{
			communication.SetSqlServerQueryResult2(runtimeSettings.ComputerIdentifier, sqlQueryResult);
		});
	}

	public void SetSqlServerAgentInfo(SqlServerAgent agentInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerAgentInfo(agentInfo);
		}, (communication) =>
		{
			communication.SetSqlServerAgentInfo2(runtimeSettings.ComputerIdentifier, agentInfo);
		});
	}

	public void SetSqlServerAgentJobInfo(SqlServerAgentJobInfo jobInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerAgentJobInfo(jobInfo);
		}, (communication) =>
		{
			communication.SetSqlServerAgentJobInfo2(runtimeSettings.ComputerIdentifier, jobInfo);
		});
	}

	public void SetSqlServerAgentLog(SqlServerAgentLogsData data)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerAgentLog(data);
		}, (communication) =>
		{
			communication.SetSqlServerAgentLog2(runtimeSettings.ComputerIdentifier, data);
		});
	}

	public void SetSqlServerAgentJobHistoryInfo(SqlServerAgentJobsHistoryData data)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerAgentJobHistoryInfo(data);
		}, (communication) =>
		{
			communication.SetSqlServerAgentJobHistoryInfo2(runtimeSettings.ComputerIdentifier, data);
		});
	}

	public void SetSqlServerQueryBookmarks(SqlQueryBookmarks bookmarks)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSqlServerQueryBookmarks(bookmarks);
		}, (communication) =>
		{
			communication.SetSqlServerQueryBookmarks2(runtimeSettings.ComputerIdentifier, bookmarks);
		});
	}

	/// <summary>
	/// Synchronous, so the caller waits for delivery and sees a failure from the server stage as an
	/// exception.
	/// </summary>
	public void SetComputerStatistics(ComputerStatistics computerStatistics)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetComputerStatistics(computerStatistics);
		}, (communication) =>
		{
			communication.SetComputerStatistics2(runtimeSettings.ComputerIdentifier, computerStatistics);
		});
	}

	public void SetComputerReportStatistics(ReportStatistics reportStatistics)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetComputerReportStatistics(reportStatistics);
		}, (communication) =>
		{
			communication.SetComputerReportStatistics2(runtimeSettings.ComputerIdentifier, reportStatistics);
		});
	}

	/// <summary>
	/// Runs in the background like the other update methods but also has the SendToOnline stage;
	/// ExecuteRequest passes that stage on to ExecuteRequestSynchronously on the pool thread.
	/// </summary>
	public void SetUserChats(UserChats computerChats)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetUserChats(computerChats);
		}, (communication) =>
		{
			communication.SetUserChats2(runtimeSettings.ComputerIdentifier, computerChats);
		}, () =>
		{
			// Data packet based on computer Identifier, use it for send quickly when is possible (for web sockets)
			object response;
			return SendToOnline(Command.SetUserChats, new ComputerDataWrapper<UserChats>
			{
				Identifier = runtimeSettings.ComputerIdentifier,
				Data = computerChats,
			}, out response);
		});
	}

	/// <summary>
	/// Same background three-stage route as SetUserChats, with the SetUserChat command for the
	/// SendToOnline attempt.
	/// </summary>
	public void SetUserChat(UserChatDetails computerChatDetail)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetUserChat(computerChatDetail);
		}, (communication) =>
		{
			communication.SetUserChatDetails2(runtimeSettings.ComputerIdentifier, computerChatDetail);
		}, () =>
		{
			// Data packet based on computer Identifier, use it for send quickly when is possible (for web sockets)
			object response;
			return SendToOnline(Command.SetUserChat, new ComputerDataWrapper<UserChatDetails>
			{
				Identifier = runtimeSettings.ComputerIdentifier,
				Data = computerChatDetail,
			}, out response);
		});
	}

	public void SetPingResponses(PingResponseResults pingResponseResults)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPingResponses(pingResponseResults);
		}, (communication) =>
		{
			communication.SetPingResponses2(runtimeSettings.ComputerIdentifier, pingResponseResults);
		});
	}

	public void SetPingResponseHistory(PingResponseResultHistory pingResponseResultHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPingResponseHistory(pingResponseResultHistory);
		}, (communication) =>
		{
			communication.SetPingResponseHistory2(runtimeSettings.ComputerIdentifier, pingResponseResultHistory);
		});
	}

	public void SetSSLCertificates(SSLCertificates sslCertificates)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSSLCertificates(sslCertificates);
		}, (communication) =>
		{
			communication.SetSSLCertificates2(runtimeSettings.ComputerIdentifier, sslCertificates);
		});
	}

	public void SetUrls(WebUrls urls)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetUrls(urls);
		}, (communication) =>
		{
			communication.SetUrls2(runtimeSettings.ComputerIdentifier, urls);
		});
	}

	public void SetUrlResponseHistory(WebUrlResponseHistory urlResponseHistory)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetUrlResponseHistory(urlResponseHistory);
		}, (communication) =>
		{
			communication.SetUrlResponseHistory2(runtimeSettings.ComputerIdentifier, urlResponseHistory);
		});
	}

	public void SetRDAgents(RDAgents rDAgents)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetRDAgents(rDAgents);
		}, (communication) =>
		{
			communication.SetRDAgents2(runtimeSettings.ComputerIdentifier, rDAgents);
		});
	}

	/// <summary>
	/// Blocks the caller, unlike most neighbouring update methods, so a failed server send surfaces
	/// as an exception.
	/// </summary>
	public void SetRDScores(RDScore[] scores)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetRDScores(scores);
		}, (communication) =>
		{
			communication.SetRDScores2(runtimeSettings.ComputerIdentifier, scores);
		});
	}

	/// <summary>
	/// pluginId and page go to both routes unchanged, which lets the receiver tell apart pages of
	/// the same plugin.
	/// </summary>
	public void SetPluginPageDetails(string pluginId, int page, PluginPage pluginPage)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetPluginPageDetails(pluginId, page, pluginPage);
		}, (communication) =>
		{
			communication.SetPluginPageDetails2(runtimeSettings.ComputerIdentifier, pluginId, page, pluginPage);
		});
	}

	/// <summary>
	/// Each call gets its own task, so this acknowledgement has no ordering guarantee against other
	/// background updates sent around the same time.
	/// </summary>
	public void AcknowledgeCommandRequest(int commandRequestId)
	{
		ExecuteRequest(() =>
		{
			webSocket.AcknowledgeCommandRequest(commandRequestId);
		}, (communication) =>
		{
			communication.AcknowledgeCommandRequest2(runtimeSettings.ComputerIdentifier, commandRequestId);
		});
	}

	public void SetSCOMOverview(SCOMOverview scomOverview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMOverview(scomOverview);
		}, (communication) =>
		{
			communication.SetSCOMOverview2(runtimeSettings.ComputerIdentifier, scomOverview);
		});
	}

	public void SetSCOMAlerts(SCOMAlerts alerts)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMAlerts(alerts);
		}, (communication) =>
		{
			communication.SetSCOMAlerts2(runtimeSettings.ComputerIdentifier, alerts);
		});
	}

	public void SetSCOMSearchResults(SCOMSearchResult searchResults)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMSearchResults(searchResults);
		}, (communication) =>
		{
			communication.SetSCOMSearchResults2(runtimeSettings.ComputerIdentifier, searchResults);
		});
	}

	public void SetSCOMMonitoredObjectDetails(SCOMMonitoredObjectDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMMonitoredObjectDetails(details);
		}, (communication) =>
		{
			communication.SetSCOMMonitoredObjectDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetSCOMFavorites(SCOMFavorites favorites)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMFavorites(favorites);
		}, (communication) =>
		{
			communication.SetSCOMFavorites2(runtimeSettings.ComputerIdentifier, favorites);
		});
	}

	public void SetSCOMMonitoredObjectTasks(SCOMMonitoredObjectTasks tasks)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMMonitoredObjectTasks(tasks);
		}, (communication) =>
		{
			communication.SetSCOMMonitoredObjectTasks2(runtimeSettings.ComputerIdentifier, tasks);
		});
	}

	public void SetSCOMMonitoredObjectTaskDetails(SCOMMonitoredObjectTaskDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMMonitoredObjectTaskDetails(details);
		}, (communication) =>
		{
			communication.SetSCOMMonitoredObjectTaskDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetSCOMMonitoredObjectTaskResults(SCOMMonitoredObjectTaskResults results)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMMonitoredObjectTaskResults(results);
		}, (communication) =>
		{
			communication.SetSCOMMonitoredObjectTaskResults2(runtimeSettings.ComputerIdentifier, results);
		});
	}

	public void SetSCOMMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMMonitoredObjectTaskResultDetails(details);
		}, (communication) =>
		{
			communication.SetSCOMMonitoredObjectTaskResultDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetSCOMLatestMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSCOMLatestMonitoredObjectTaskResultDetails(details);
		}, (communication) =>
		{
			communication.SetSCOMLatestMonitoredObjectTaskResultDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetERAOverview(ERAOverview eraOverview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERAOverview(eraOverview);
		}, (communication) =>
		{
			communication.SetERAOverview2(runtimeSettings.ComputerIdentifier, eraOverview);
		});
	}

	public void SetERALicenseInfo(ERALicenseInfo eraLicenseInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERALicenseInfo(eraLicenseInfo);
		}, (communication) =>
		{
			communication.SetERALicenseInfo2(runtimeSettings.ComputerIdentifier, eraLicenseInfo);
		});
	}

	public void SetERAClients(ERAClients clients)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERAClients(clients);
		}, (communication) =>
		{
			communication.SetERAClients2(runtimeSettings.ComputerIdentifier, clients);
		});
	}

	public void SetERAClientDetails(ERAClientDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERAClientDetails(details);
		}, (communication) =>
		{
			communication.SetERAClientDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetERAClientScans(ERAClientScans scans)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERAClientScans(scans);
		}, (communication) =>
		{
			communication.SetERAClientScans2(runtimeSettings.ComputerIdentifier, scans);
		});
	}

	public void SetERAClientScanDetails(ERAClientScanDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetERAClientScanDetails(details);
		}, (communication) =>
		{
			communication.SetERAClientScanDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetStorageCraftOverview(StorageCraftOverview overview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetStorageCraftOverview(overview);
		}, (communication) =>
		{
			communication.SetStorageCraftOverview2(runtimeSettings.ComputerIdentifier, overview);
		});
	}

	public void SetStorageCraftBackupJobs(StorageCraftBackupJobs backupJobs)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetStorageCraftBackupJobs(backupJobs);
		}, (communication) =>
		{
			communication.SetStorageCraftBackupJobs2(runtimeSettings.ComputerIdentifier, backupJobs);
		});
	}

	public void SetStorageCraftBackupJobDetails(StorageCraftBackupJobDetails backupJobDetails)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetStorageCraftBackupJobDetails(backupJobDetails);
		}, (communication) =>
		{
			communication.SetStorageCraftBackupJobDetails2(runtimeSettings.ComputerIdentifier, backupJobDetails);
		});
	}

	public void SetStorageCraftBackupHistory(StorageCraftBackupHistory history)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetStorageCraftBackupHistory(history);
		}, (communication) =>
		{
			communication.SetStorageCraftBackupHistory2(runtimeSettings.ComputerIdentifier, history);
		});
	}

	public void SetStorageCraftLicense(StorageCraftLicense license)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetStorageCraftLicense(license);
		}, (communication) =>
		{
			communication.SetStorageCraftLicense2(runtimeSettings.ComputerIdentifier, license);
		});
	}

	public void SetWSUSOverview(WSUSOverview wsusOverview)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSOverview(wsusOverview);
		}, (communication) =>
		{
			communication.SetWSUSOverview2(runtimeSettings.ComputerIdentifier, wsusOverview);
		});
	}

	public void SetWSUSSynchronizationInfo(WSUSSynchronizationInfo synchronizationInfo)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSSynchronizationInfo(synchronizationInfo);
		}, (communication) =>
		{
			communication.SetWSUSSynchronizationInfo2(runtimeSettings.ComputerIdentifier, synchronizationInfo);
		});
	}

	public void SetWSUSSynchronizationHistoryItems(WSUSSynchronizationHistoryItems historyItems)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSSynchronizationHistoryItems(historyItems);
		}, (communication) =>
		{
			communication.SetWSUSSynchronizationHistoryItems2(runtimeSettings.ComputerIdentifier, historyItems);
		});
	}

	public void SetWSUSSynchronizationHistoryItemDetails(WSUSSynchronizationHistoryItemDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSSynchronizationHistoryItemDetails(details);
		}, (communication) =>
		{
			communication.SetWSUSSynchronizationHistoryItemDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetWSUSComputers(WSUSComputers computers)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSComputers(computers);
		}, (communication) =>
		{
			communication.SetWSUSComputers2(runtimeSettings.ComputerIdentifier, computers);
		});
	}

	public void SetWSUSSearchComputersResult(WSUSSearchComputersResult searchResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSSearchComputersResult(searchResult);
		}, (communication) =>
		{
			communication.SetWSUSSearchComputersResult2(runtimeSettings.ComputerIdentifier, searchResult);
		});
	}

	public void SetWSUSComputerDetails(WSUSComputerDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSComputerDetails(details);
		}, (communication) =>
		{
			communication.SetWSUSComputerDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetWSUSUpdates(WSUSUpdates updates)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSUpdates(updates);
		}, (communication) =>
		{
			communication.SetWSUSUpdates2(runtimeSettings.ComputerIdentifier, updates);
		});
	}

	public void SetWSUSSearchUpdatesResult(WSUSSearchUpdatesResult searchResult)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSSearchUpdatesResult(searchResult);
		}, (communication) =>
		{
			communication.SetWSUSSearchUpdatesResult2(runtimeSettings.ComputerIdentifier, searchResult);
		});
	}

	public void SetWSUSUpdateDetails(WSUSUpdateDetails details)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSUpdateDetails(details);
		}, (communication) =>
		{
			communication.SetWSUSUpdateDetails2(runtimeSettings.ComputerIdentifier, details);
		});
	}

	public void SetWSUSComputerGroups(WSUSComputerGroups groups)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetWSUSComputerGroups(groups);
		}, (communication) =>
		{
			communication.SetWSUSComputerGroups2(runtimeSettings.ComputerIdentifier, groups);
		});
	}

	public void SetAutomationRunningTasks(AutomationRunningTasks runningTasks)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetAutomationRunningTasks(runningTasks);
		}, (communication) =>
		{
			communication.SetAutomationRunningTasks2(runtimeSettings.ComputerIdentifier, runningTasks);
		});
	}

	public void SetAutomationAdHocExecutions(AutomationAdHocExecutions adHocExecutions)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetAutomationAdHocExecutions(adHocExecutions);
		}, (communication) =>
		{
			communication.SetAutomationAdHocExecutions2(runtimeSettings.ComputerIdentifier, adHocExecutions);
		});
	}

	/// <summary>
	/// clientCallTimeout is passed through to both routes; this method does not apply it itself.
	/// </summary>
	public void SetAutomationAdHocExecutionResult(AutomationAdHocExecutionResult result, int clientCallTimeout)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetAutomationAdHocExecutionResult(result, clientCallTimeout);
		}, (communication) =>
		{
			communication.SetAutomationAdHocExecutionResult2(runtimeSettings.ComputerIdentifier, result, clientCallTimeout);
		});
	}

	/// <summary>
	/// Probe status methods here are synchronous, so the caller waits and receives server-stage
	/// failures.
	/// </summary>
	public void SetDiscoveryProbeStatusDetails(DiscoveryProbeStatusDetails response)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetDiscoveryProbeStatusDetails(response);
		}, (communication) =>
		{
			communication.SetDiscoveryProbeStatusDetails2(runtimeSettings.ComputerIdentifier, response);
		});
	}

	public void SetDiscoveryProbeStatus(DiscoveryProbeStatus response)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetDiscoveryProbeStatus(response);
		}, (communication) =>
		{
			communication.SetDiscoveryProbeStatus2(runtimeSettings.ComputerIdentifier, response);
		});
	}

	public void SendDiscoveryProbeSettings(DiscoveryProbeSettings response)
	{
		ExecuteRequest(() =>
		{
			webSocket.SendDiscoveryProbeSettings(response);
		}, (communication) =>
		{
			communication.SetDiscoveryProbeSettings2(runtimeSettings.ComputerIdentifier, response);
		});
	}

	/// <summary>
	/// Blocks the caller. The server method has no numeric suffix but still takes the computer
	/// identifier first.
	/// </summary>
	public void SetTrackableCommandOutcome(TrackableCommandOutcome response)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetTrackableCommandOutcome(response);
		}, (communication) =>
		{
			communication.SetTrackableCommandOutcome(runtimeSettings.ComputerIdentifier, response);
		});
	}

	/// <summary>
	/// Keyed by resultHash instead of the computer identifier on both routes.
	/// </summary>
	public void SetNetworkDeviceDetails(string resultHash, NetworkDeviceDetails details)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetNetworkDeviceDetails(resultHash, details);
		}, (communication) =>
		{
			communication.SetNetworkDeviceDetails(resultHash, details);
		});
	}

	public void SetNetworkMonitoringProbeStatus(NetworkMonitoringProbeStatus probeStatus)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetNetworkMonitoringProbeStatus(probeStatus);
		}, (communication) =>
		{
			communication.SetNetworkMonitoringProbeStatus2(runtimeSettings.ComputerIdentifier, probeStatus);
		});
	}

	public void SetNetworkMonitoringProbeStatusDetails(NetworkMonitoringProbeStatusDetails probeStatus)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetNetworkMonitoringProbeStatusDetails(probeStatus);
		}, (communication) =>
		{
			// The server variant receives only the status object, without the computer identifier.
			communication.SetNetworkMonitoringProbeStatusDetails2(probeStatus);
		});
	}

	/// <summary>
	/// Blocks the caller and uses the three-stage route. The SendToOnline wrapper puts
	/// socketIdentifier in its Identifier field, where other wrappers put the computer identifier.
	/// </summary>
	public void SetTerminalStatus(string socketIdentifier, RalleZa.Types.Terminal.TerminalStatus terminalStatus)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetTerminalStatus(socketIdentifier, terminalStatus);
		}, (communication) =>
		{
			communication.SetTerminalStatus(socketIdentifier, terminalStatus);
		}, () =>
		{
			object response;
			return SendToOnline(Command.SetTerminalStatus, new ComputerDataWrapper<RalleZa.Types.Terminal.TerminalStatus>
			{
				Identifier = socketIdentifier,
				Data = terminalStatus,
			}, out response);
		});
	}

	/// <summary>
	/// Background update; the server method takes the computer identifier first even though its
	/// name has no suffix.
	/// </summary>
	public void SetSystemFields(RalleZa.Types.SystemFields.SystemFieldsResponse systemFields)
	{
		ExecuteRequest(() =>
		{
			webSocket.SetSystemFields(systemFields);
		}, (communication) =>
		{
			communication.SetSystemFields(runtimeSettings.ComputerIdentifier, systemFields);
		});
	}

	/// <summary>
	/// Neither route adds the computer identifier; the event object is sent as it is.
	/// </summary>
	public void ReportRemoteControlEvent(ReportEventRequest reportEvent)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.ReportRemoteControlEvent(reportEvent);
		}, (communication) =>
		{
			communication.ReportRemoteControlEvent2(reportEvent);
		});
	}

	public void SetInstallObveniaBackupAgentTaskStatus(RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus data)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetInstallObveniaBackupAgentTaskStatus(data);
		}, (communication) =>
		{
			communication.SetInstallObveniaBackupAgentTaskStatus2(runtimeSettings.ComputerIdentifier, data);
		});
	}

	/// <summary>
	/// Synchronous, and keyed only by the device array on the server route.
	/// </summary>
	public void ReportDiscoveredBcdrDevices(DiscoveredBcdrDeviceInfo[] bcdrDevices)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.ReportDiscoveredBcdrDevices(bcdrDevices);
		}, (communication) =>
		{
			communication.ReportDiscoveredBcdrDevices2(bcdrDevices);
		});
	}

	/// <summary>
	/// Synchronous; the server variant receives the configuration model without a separate computer
	/// identifier.
	/// </summary>
	public void SendComputerConfigurations(ComputerConfigurationModel configurations)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SendComputerConfigurations(configurations);
		}, (communication) =>
		{
			communication.SendComputerConfigurations2(configurations);
		});
	}

	/// <summary>
	/// Same scores array type as SetRDScores, sent through a different method on each route and
	/// without the computer identifier.
	/// </summary>
	public void SetFileTransferScores(RDScore[] scores)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetFileTransferScores(scores);
		}, (communication) =>
		{
			communication.SetFileTransferScores2(scores);
		});
	}

	public void ReportFileTransferEvent(FileTransferEvent reportEvent)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.ReportFileTransferEvent(reportEvent);
		}, (communication) =>
		{
			communication.ReportFileTransferEvent2(reportEvent);
		});
	}

	/// <summary>
	/// Synchronous. Here the server variant does take the computer identifier, unlike the report
	/// methods just above.
	/// </summary>
	public void ReportDiscoveredObveniaEdrAgents(ObveniaEdrAgentDataDto data)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.ReportDiscoveredObveniaEdrAgents(data);
		}, (communication) =>
		{
			communication.ReportDiscoveredObveniaEdrAgents(runtimeSettings.ComputerIdentifier, data);
		});
	}

	public void SetInstallObveniaEndpointBackupAgentTaskStatus(RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus data)
	{
		ExecuteRequestSynchronously(() =>
		{
			webSocket.SetInstallObveniaEndpointBackupAgentTaskStatus(data);
		}, (communication) =>
		{
			communication.SetInstallObveniaEndpointBackupAgentTaskStatus(runtimeSettings.ComputerIdentifier, data);
		});
	}
	#endregion

	/// <summary>
	/// Starts the current socket manager if there is one. A start failure is logged, not thrown,
	/// and requests keep working through the ServerConnection fallback.
	/// </summary>
	public void Start()
	{
		lock (syncRoot)
		{
			try
			{
				webSocket?.Start();
			}
			catch (Exception ex)
			{
				HandleRuntimeException(ex);
			}
		}
	}

	/// <summary>
	/// Unsubscribes, stops and disposes the socket manager and sets it to null, so later requests
	/// all use ServerConnection until Restart builds a new one. The static online flags are not
	/// changed here.
	/// </summary>
	public void Stop()
	{
		lock (syncRoot)
		{
			DisposeWebSocket4();
		}
	}

	/// <summary>
	/// Tears down and rebuilds the socket manager from the current runtime settings, so a changed
	/// relay URL or token is picked up, and then starts it. Unlike Start, an exception from the new
	/// manager's Start reaches the caller; the lock is still released.
	/// </summary>
	public void Restart()
	{
		lock (syncRoot)
		{
			DisposeWebSocket4();
			// If the relay URL is now missing, ResetWebSocket4 returns early and webSocket stays
			// null after the dispose above, so the Start below does nothing.
			ResetWebSocket4();
			webSocket?.Start();
		}
	}

	#region Private Methods

	/// <summary>
	/// Starts the socket manager without taking syncRoot and logs any failure instead of throwing.
	/// </summary>
	private void TryToConnectOnAnotherProtocol()
	{
		try
		{
			webSocket?.Start();
		}
		catch (Exception ex)
		{
			HandleRuntimeException(ex);
		}
	}

	/// <summary>
	/// Value-returning form of the fallback. It returns the socket delegate's result when the
	/// manager reports a connection, and otherwise the server delegate's result on a new
	/// ServerConnection. It has no quick-send stage and no defaults, so callers pass requestor and
	/// secure; null secure means runtimeSettings.Secure.
	/// </summary>
	private T ExecuteRequest<T>(Func<T> webSocketRequestDelegate, Func<ServerConnection, T> serverClientRequestDelegate, ConnectionRequestor? requestor, bool? secure)
	{
		ServerConnection client = null;
		try
		{
			// Comparing with true treats a null manager as not connected, so a missing relay setup
			// leads straight to the server route.
			if (webSocket?.IsConnected == true)
			{
				return webSocketRequestDelegate();
			}
		}
		catch (NotImplementedException)
		{
		}
		catch (NotSupportedException)
		{
		}
		catch (ThreadAbortException e)
		{
			// Names the innermost frame from a WsOnlyServerCommunication type in the abort's stack
			// trace, so the log shows which socket call was cut off.
			var methodName = GetUpperStackMethodNameFromWebSocketRequestDelegate(e);
			var message = "ThreadAbortException on thread: " + methodName + " in Thread";
			// On runtimes that abort threads, the abort is raised again when this catch block ends
			// unless it is reset, so the server fallback below may not run.
			WriteRuntimeException(message, null);
		}
		catch (Exception ex)
		{
			// Any other socket failure is logged with the computer identifier and then retried on
			// the server route. NotImplementedException and NotSupportedException from the socket
			// are dropped without logging and fall through the same way.
			WriteRuntimeException("Current Identifier: " + runtimeSettings.ComputerIdentifier + " ", ex);
		}

		try
		{
			// Reached only when the socket did not return a result. Because GetClient is inside
			// the try, a created client is disposed even when the delegate throws. If GetClient
			// throws, client is still null and nothing is disposed. Server exceptions go to the
			// caller.
			client = GetClient(secure ?? runtimeSettings.Secure, requestor);
			return serverClientRequestDelegate(client);
		}
		finally
		{
			client?.Dispose();
		}
	}

	/// <summary>
	/// Core of every update: socket first, then an optional quick-send stage, then a
	/// ServerConnection. Socket exceptions are logged and swallowed, but server-stage exceptions go
	/// to the caller. That is how blocking callers such as RegisterNetworkInterfacesV2 learn of a
	/// failed send.
	/// </summary>
	private void ExecuteRequestSynchronously(Action webSocketRequestDelegate, Action<ServerConnection> serverClientRequestDelegate, Func<bool> shouldStopWebSocketTransmission = null, ConnectionRequestor? requestor = null, bool? secure = null)
	{
		ServerConnection client = null;
		try
		{
			if (webSocket?.IsConnected == true)
			{
				// A completed socket send returns here, so neither the quick-send stage nor the
				// server is used.
				webSocketRequestDelegate();
				return;
			}
		}
		catch (NotImplementedException)
		{
		}
		catch (NotSupportedException)
		{
		}
		catch (ThreadAbortException e)
		{
			var methodName = GetUpperStackMethodNameFromWebSocketRequestDelegate(e);
			var message = "ThreadAbortException on thread: " + methodName + " in Thread";
			WriteRuntimeException(message, null);
		}
		catch (Exception ex)
		{
			WriteRuntimeException("Current Identifier: " + runtimeSettings.ComputerIdentifier + " ", ex);
		}

		//if this request has been processed by webSockets
		if (shouldStopWebSocketTransmission != null)
		{
			// Called whenever the socket did not complete, whether it was disconnected or threw.
			// True means the data already went out another way and the server call is skipped;
			// false goes on to the server.
			if (shouldStopWebSocketTransmission.Invoke())
			{
				return;
			}
		}
		
		try
		{
			// A null secure falls back to runtimeSettings.Secure. ReportErrors passes false, which
			// overrides a true setting for that request.
			client = GetClient(secure ?? runtimeSettings.Secure, requestor);
			serverClientRequestDelegate(client);
		}
		finally
		{
			client?.Dispose();
		}
	}

	/// <summary>
	/// Fire-and-forget server call. StartNew queues ExecuteServerRequest on the thread pool and
	/// returns at once. Failures inside the task and failures while queuing it are both only
	/// logged.
	/// </summary>
	private void ExecuteServerRequestAsync(Action<ServerConnection> serverClientRequestDelegate, ConnectionRequestor? requestor = null, bool? secure = null)
	{
		try
		{
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				try
				{
					ExecuteServerRequest(serverClientRequestDelegate, requestor, secure);
				}
				catch (Exception ex)
				{
					HandleRuntimeException(ex);
				}
			});
		}
		catch (Exception ex)
		{
			HandleRuntimeException(ex);
		}
	}

	private void ExecuteServerRequest(Action<ServerConnection> serverClientRequestDelegate, ConnectionRequestor? requestor = null, bool? secure = null)
	{
		// The client is created before the try, so if GetClient fails the exception goes out with
		// nothing to dispose. Once created, the client is disposed even if the delegate throws.
		ServerConnection client = GetClient(secure ?? runtimeSettings.Secure, requestor);
		try
		{
			serverClientRequestDelegate(client);
		}
		finally
		{
			client?.Dispose();
		}
	}

	/// <summary>
	/// Background form of ExecuteRequestSynchronously, used by most update methods. It queues the
	/// whole socket-then-server sequence on a pool thread and returns at once. Each call gets its
	/// own task, so two updates sent close together may arrive in either order, and every
	/// exception, including one from the server stage, is only logged.
	/// </summary>
	private void ExecuteRequest(Action webSocketRequestDelegate, Action<ServerConnection> serverClientRequestDelegate, Func<bool> shouldStopWebSocketTransmission = null, ConnectionRequestor? requestor = null, bool? secure = null)
	{
		try
		{
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				try
				{
					ExecuteRequestSynchronously(webSocketRequestDelegate, serverClientRequestDelegate, shouldStopWebSocketTransmission, requestor, secure);
				}
				catch (Exception ex)
				{
					HandleRuntimeException(ex);
				}
			});
		}
		catch (Exception ex)
		{
			HandleRuntimeException(ex);
		}
	}

	/// <summary>
	/// Each request gets its own ServerConnection; the Execute helpers dispose it when the delegate
	/// finishes.
	/// </summary>
	private ServerConnection GetClient(bool secure, ConnectionRequestor? requestor)
	{
		return ServerConnection.Create(secure, requestor, runtimeSettings);
	}

	/// <summary>
	/// Builds the handshake headers for the relay socket from the decoded token. It throws unless
	/// token authentication is enabled; ResetWebSocket4 catches that and leaves webSocket null.
	/// </summary>
	private Dictionary<String, String> GetWebSocketHeader()
	{
		if (!runtimeSettings.UseAuthenticationToken)
		{
			throw new Exception("You cannot use GetWebSocketHeader function because you are not using authentication token");
		}
		// The decoded token is read once, so the cookie and the SE header come from the same token
		// object.
		AgentGroupJWT decodedToken = runtimeSettings.DecodedToken;
		// The JWT goes as a cookie named jwt, and the computer identifier and the token's server
		// go in the CI and SE headers.
		return new Dictionary<string, string>()
		{
			{ "Cookie", "jwt=" + decodedToken.JWT },
			{ "CI", runtimeSettings.ComputerIdentifier },
			{ "SE", decodedToken.Server },
			{ "User-Agent", LocalSettings.UserAgentName }
		};
	}

	/// <summary>
	/// Replaces the socket manager with a new one aimed at the relay in AgentCommunicationData.
	/// Without a relay URL it returns before disposing, so an existing manager is left as it is.
	/// The new manager is not started here.
	/// </summary>
	private void ResetWebSocket4()
	{
		if (runtimeSettings.AgentCommunicationData?.RelayUrl == null)
		{
			return;
		}
		try
		{
			// Disposing first unsubscribes and stops the old manager before a second one exists.
			// If any later step throws, webSocket stays null and requests use the server route.
			DisposeWebSocket4();
			Dictionary<String, String> header = GetWebSocketHeader();
			// The scheme is always wss with the /sockets/agents path, whatever
			// runtimeSettings.Secure says.
			String url = "wss://" + runtimeSettings.AgentCommunicationData.RelayUrl + "/sockets/agents";
			WebSocketConnectionSettings headerWrapper = new WebSocketConnectionSettings(url, header, runtimeSettings, cancellationToken);
			TraceMessageHandler svc = new TraceMessageHandler();
			var ws = new WebSocketRequestManager(headerWrapper, configurationService, svc, cancellationToken);
			// Both handlers are attached before the manager is stored in webSocket;
			// DisposeWebSocket4 removes these same two.
			ws.OnRequestReceived += WebSocket4_OnRequestReceived;
			ws.OnConnectionStatusChange += WebSocket4_OnConnectionStatusChange;
			webSocket = ws;
		}
		catch (Exception ex)
		{
			WriteRuntimeException("ResetWebSocket4", ex);
		}
	}

	/// <summary>
	/// Tears down in three separately guarded steps, unsubscribe, Stop and Dispose, so a failure in
	/// one is logged and the next still runs. webSocket is set to null at the end in every case
	/// except the early return.
	/// </summary>
	private void DisposeWebSocket4()
	{
		if (webSocket == null)
		{
			return;
		}
		try
		{
			// Unsubscribing first keeps request or status events raised while the manager stops
			// from reaching this instance.
			webSocket.OnRequestReceived -= WebSocket4_OnRequestReceived;
			webSocket.OnConnectionStatusChange -= WebSocket4_OnConnectionStatusChange;
		}
		catch (Exception e)
		{
			HandleRuntimeException(e);
		}
		try
		{
			webSocket.Stop();
		}
		catch (Exception e)
		{
			HandleRuntimeException(e);
		}
		try
		{
			webSocket.Dispose();
		}
		catch (Exception e)
		{
			HandleRuntimeException(e);
		}
		webSocket = null;
	}

	/// <summary>
	/// Passes each request from the relay socket to the registered handlers on a pool thread, so
	/// the socket's callback returns without waiting for them. With no handlers the request is
	/// dropped. The field is read again inside the task, so a handler removed in between is not
	/// called.
	/// </summary>
	private void WebSocket4_OnRequestReceived(Request request)
	{
		if (onRequestReceived == null)
		{
			return;
		}
		try
		{
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				try
				{
					onRequestReceived?.Invoke(request);
				}
				catch (Exception ex)
				{
					// An exception from one handler is logged here and also keeps the handlers
					// after it in the same multicast list from running for this request.
					WriteRuntimeException("WebSockets command handler not executed", ex);
				}
			});
		}
		catch (Exception e)
		{
			HandleRuntimeException(e);
		}
	}

	/// <summary>
	/// Updates the relay flag and raises OnWebSocketConnectivityChange only when the combined value
	/// changes. The unlocked check skips repeats cheaply; the locked before/after comparison
	/// decides. Example: with the first channel online and the relay coming online, v1 becomes v1 |
	/// v1Test, and subscribers receive v1 | v1Test.
	/// </summary>
	private void WebSocket4_OnConnectionStatusChange(bool isOnline)
	{
		if (isWebSocket4Online == isOnline)
		{
			return;
		}
		lock (webSocketLockObject)
		{
			var newValue = webSocketComunication();
			isWebSocket4Online = isOnline;
			var newValue2 = webSocketComunication();
			if (newValue2 == newValue)
			{
				return;
			}
			// Copying the event to a local means a subscriber leaving between the null check and
			// the call cannot cause a null call. Subscribers run while webSocketLockObject is
			// held, so a status change on another thread waits until they return.
			var notification = OnWebSocketConnectivityChange;
			if (notification != null)
			{
				notification(newValue2);
			}
		}
	}

	/// <summary>
	/// Same pattern for the first-channel flag (v1): compare the combined value before and after,
	/// and notify on a change. Example: with the relay online and the first channel going offline,
	/// v1 | v1Test becomes v1Test.
	/// </summary>
	private void WebSocket_OnConnectionStatusChange(bool isOnline)
	{
		if (isWebSocketOnline == isOnline)
		{
			return;
		}
		lock (webSocketLockObject)
		{
			WebSocketCommunication oldValue, newValue;
			oldValue = webSocketComunication();
			isWebSocketOnline = isOnline;
			newValue = webSocketComunication();
			if (newValue != oldValue)
			{
				var notification = OnWebSocketConnectivityChange;
				if (notification != null)
				{
					notification(newValue);
				}
			}
		}
	}

	/// <summary>
	/// Walks the frames of the abort's stack trace from the innermost outward. It returns the name
	/// of the first method declared on a type named WsOnlyServerCommunication, or "noMethodName"
	/// when none matches or no frames are available.
	/// </summary>
	private static String GetUpperStackMethodNameFromWebSocketRequestDelegate(ThreadAbortException e)
	{
		// The true argument asks for file information in each frame; only the method and its
		// declaring type are used below.
		var stackFrame = new StackTrace(e, true);
		var frames = stackFrame.GetFrames();
		String methodName = "noMethodName";
		if (frames != null && frames.Length > 0)
		{
			foreach (var item in frames)
			{
				var itemMethod = item.GetMethod();
				String itemTypeName = itemMethod != null && itemMethod.DeclaringType != null ? itemMethod.DeclaringType.Name : null;
				if (itemTypeName == "WsOnlyServerCommunication")
				{
					methodName = itemMethod.Name;
					break;
				}
			}
		}
		return methodName;
	}

	/// <summary>
	/// Exceptions this class absorbs end up here or in WriteRuntimeException; neither rethrows.
	/// </summary>
	private void HandleRuntimeException(Exception exception)
	{
		AgentRuntime.LogException(exception);
	}

	/// <summary>
	/// Logs a message with an optional exception; null is passed for plain progress lines.
	/// </summary>
	private void WriteRuntimeException(String message, Exception exception)
	{
		AgentRuntime.LogMessage(message, exception);
	}

	/// <summary>
	/// Socket form of registering online. It dereferences webSocket directly, so it needs a manager
	/// to be set. With the overload below it matches the two delegate shapes that
	/// ExecuteRequest&lt;T&gt; takes.
	/// </summary>
	private RalleZa.Types.Request[] InternalRegisterOnline()
	{
		return webSocket.RegisterOnline();
	}

	/// <summary>
	/// Server form of the same query, run through a client the caller supplies and keyed by the
	/// computer identifier.
	/// </summary>
	private RalleZa.Types.Request[] InternalRegisterOnline(ServerConnection client)
	{
		return client.RegisterOnline2(runtimeSettings.ComputerIdentifier);
	}

	/// <summary>
	/// Socket form; like the other Internal socket readers, it requires webSocket to be non-null.
	/// </summary>
	private PCConfiguration InternalGetPCConfigurationToReload()
	{
		return webSocket.GetPCConfigurationToReload();
	}

	private PCConfiguration InternalGetPCConfigurationToReload(ServerConnection client)
	{
		return client.GetPCConfigurationToReload2(runtimeSettings.ComputerIdentifier);
	}

	/// <summary>
	/// Pairs with the ServerConnection overload below, which adds the computer identifier to the
	/// same query.
	/// </summary>
	private Notification[] InternalGetCurrentNotificationsForComputer()
	{
		return webSocket.GetCurrentNotificationsForComputer();
	}

	private Notification[] InternalGetCurrentNotificationsForComputer(ServerConnection client)
	{
		return client.GetCurrentNotificationsForComputer2(runtimeSettings.ComputerIdentifier);
	}

	/// <summary>
	/// Socket form of the feed query; the overload below asks the server with the computer
	/// identifier.
	/// </summary>
	private RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] InternalGetSoftwareGlobalFeeds()
	{
		return webSocket.GetSoftwareGlobalFeeds();
	}

	private RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] InternalGetSoftwareGlobalFeeds(ServerConnection client)
	{
		return client.GetSoftwareGlobalFeeds2(runtimeSettings.ComputerIdentifier);
	}

	/// <summary>
	/// Has only a socket form here, so it can serve only as the socket delegate and requires
	/// webSocket to be set.
	/// </summary>
	private ServerInfo InternalGetAccountServerInfo()
	{
		return webSocket.GetAccountServerInfo();
	}

	private ServerModulesInfo InternalGetServerModulesInfo()
	{
		return webSocket.GetServerModulesInfo();
	}

	private AgentAddons InternalGetAgentAddons()
	{
		return webSocket.GetAgentAddons();
	}

	private RalleZa.Types.Addons.AgentAddons InternalGetAgentAddons(ServerConnection client)
	{
		return client.GetAgentAddons2(runtimeSettings.ComputerIdentifier);
	}

	/// <summary>
	/// Socket-only query; the result comes back as an ICollection rather than an array.
	/// </summary>
	private ICollection<NetworkDetailsForAgent> InternalGetNetworksByProbe()
	{
		return webSocket.GetNetworksByProbe();
	}

	private string InternalGetRelayAddresses()
	{
		return webSocket.GetRelayAddresses();
	}

	/// <summary>
	/// Socket-only; it reads from the live manager, not from
	/// runtimeSettings.AgentCommunicationData, which ResetWebSocket4 uses to build the relay URL.
	/// </summary>
	private AgentCommunicationData InternalGetAgentCommunicationData()
	{
		return webSocket.GetAgentCommunicationData();
	}
	#endregion
}
