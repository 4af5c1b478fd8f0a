using System;
using System.Collections.Generic;
using System.Linq;
using Amazon;
using Amazon.CloudWatch;
using Amazon.CloudWatch.Model;
using Amazon.EC2;
using Amazon.EC2.Model;
using Amazon.Runtime;
using RalleZa.CloudManagement.Amazon.Types;

namespace RalleZa.CloudManagement.Amazon
{
    /// <summary>
    /// Client for one account's virtual machines (EC2) and alarms (CloudWatch), signed with its
    /// access keys. Each call works on the region it names; the regions are listed through the
    /// default region. The services' addresses are the SDK's: AWS_ENDPOINT_URL (or the per-service
    /// AWS_ENDPOINT_URL_EC2 / AWS_ENDPOINT_URL_CLOUDWATCH) points them at another host, such as a
    /// stand-in on this machine; requests are still signed for the region named.
    /// </summary>
    public class AmazonConnection
    {
        private const string DefaultRegion = "us-east-1";
        private readonly AWSCredentials credentials;

        public AmazonConnection(string accessKeyId, string secretAccessKey)
        {
            credentials = new BasicAWSCredentials(accessKeyId, secretAccessKey);
        }

        /// <summary>
        /// Any failure, rejected keys among them, is written into the result instead of thrown.
        /// </summary>
        public Regions ListRegions()
        {
            try
            {
                using (var client = GetComputeClient(DefaultRegion))
                {
                    var response = client.DescribeRegions(new DescribeRegionsRequest());
                    return new Regions { Names = (response.Regions ?? new List<Region>()).Select(region => region.RegionName).OrderBy(name => name).ToList() };
                }
            }
            catch (Exception ex)
            {
                return new Regions { IsError = true, ErrorDescription = ex.Message };
            }
        }

        /// <summary>
        /// As ListRegions, a failure is written into the overview.
        /// </summary>
        public Overview GetOverview(string region)
        {
            var overview = new Overview { Region = region };
            try
            {
                overview.VirtualMachines = ListVirtualMachineInstances(region).Count;
                overview.Alarms = ListAlarms(region, true).Count;
            }
            catch (Exception ex)
            {
                overview.IsError = true;
                overview.ErrorDescription = ex.Message;
            }
            return overview;
        }

        public List<VirtualMachineInstance> ListVirtualMachineInstances(string region)
        {
            return DescribeInstances(region, null).Select(instance => Fill(new VirtualMachineInstance(), instance)).ToList();
        }

        /// <summary>
        /// Throws for an instance the region does not have.
        /// </summary>
        public VirtualMachineInstanceDetails GetVirtualMachineInstanceDetails(string region, string instanceId)
        {
            Instance instance = DescribeInstances(region, instanceId).FirstOrDefault()
                ?? throw new InvalidOperationException(string.Format("Instance {0} cannot be found in {1}.", instanceId, region));
            var details = Fill(new VirtualMachineInstanceDetails(), instance);
            details.InstanceType = instance.InstanceType?.Value;
            details.ImageId = instance.ImageId;
            details.AvailabilityZone = instance.Placement?.AvailabilityZone;
            details.PrivateIPAddress = instance.PrivateIpAddress;
            details.PublicIPAddress = instance.PublicIpAddress;
            details.LaunchTime = instance.LaunchTime;
            return details;
        }

        public void ExecuteVirtualMachineCommand(string region, string instanceId, VirtualMachineInstanceCommand command)
        {
            var instances = new List<string> { instanceId };
            using (var client = GetComputeClient(region))
            {
                switch (command)
                {
                    case VirtualMachineInstanceCommand.START:
                        client.StartInstances(new StartInstancesRequest { InstanceIds = instances });
                        break;
                    case VirtualMachineInstanceCommand.RESTART:
                        client.RebootInstances(new RebootInstancesRequest { InstanceIds = instances });
                        break;
                    case VirtualMachineInstanceCommand.STOP:
                        client.StopInstances(new StopInstancesRequest { InstanceIds = instances });
                        break;
                    case VirtualMachineInstanceCommand.TERMINATE:
                        client.TerminateInstances(new TerminateInstancesRequest { InstanceIds = instances });
                        break;
                }
            }
        }

        /// <summary>
        /// Every alarm of the region, or with onlyAlarms those in alarm state only.
        /// </summary>
        public List<Alarm> ListAlarms(string region, bool onlyAlarms)
        {
            return DescribeAlarms(region, new DescribeAlarmsRequest { StateValue = onlyAlarms ? StateValue.ALARM : null })
                .Select(alarm => new Alarm { Name = alarm.AlarmName, Status = ConvertStatus(alarm.StateValue) })
                .ToList();
        }

        /// <summary>
        /// Throws for an alarm the region does not have.
        /// </summary>
        public AlarmDetails GetAlarmDetails(string region, string alarmName)
        {
            MetricAlarm alarm = DescribeAlarms(region, new DescribeAlarmsRequest { AlarmNames = new List<string> { alarmName } }).FirstOrDefault()
                ?? throw new InvalidOperationException(string.Format("Alarm {0} cannot be found in {1}.", alarmName, region));
            return new AlarmDetails
            {
                Name = alarm.AlarmName,
                Status = ConvertStatus(alarm.StateValue),
                Description = alarm.AlarmDescription,
                StateReason = alarm.StateReason,
                StateUpdated = alarm.StateUpdatedTimestamp,
                MetricName = alarm.MetricName,
                Namespace = alarm.Namespace,
                Threshold = alarm.Threshold,
                ComparisonOperator = alarm.ComparisonOperator
            };
        }

        #region Private Methods

        /// <summary>The instances of the region, or the one with the id given.</summary>
        private List<Instance> DescribeInstances(string region, string instanceId)
        {
            using (var client = GetComputeClient(region))
            {
                var request = new DescribeInstancesRequest();
                if (instanceId != null)
                {
                    request.Filters = new List<Filter> { new Filter { Name = "instance-id", Values = new List<string> { instanceId } } };
                }
                var response = client.DescribeInstances(request);
                return (response.Reservations ?? new List<Reservation>()).SelectMany(reservation => reservation.Instances ?? new List<Instance>()).ToList();
            }
        }

        /// <summary>Follows the pages of the answer.</summary>
        private List<MetricAlarm> DescribeAlarms(string region, DescribeAlarmsRequest request)
        {
            var alarms = new List<MetricAlarm>();
            using (var client = new AmazonCloudWatchClient(credentials, new AmazonCloudWatchConfig { RegionEndpoint = RegionEndpoint.GetBySystemName(region), AuthenticationRegion = region }))
            {
                do
                {
                    var response = client.DescribeAlarms(request);
                    alarms.AddRange(response.MetricAlarms ?? new List<MetricAlarm>());
                    request.NextToken = response.NextToken;
                }
                while (!string.IsNullOrEmpty(request.NextToken));
            }
            return alarms;
        }

        private AmazonEC2Client GetComputeClient(string region)
        {
            return new AmazonEC2Client(credentials, new AmazonEC2Config { RegionEndpoint = RegionEndpoint.GetBySystemName(region), AuthenticationRegion = region });
        }

        private static T Fill<T>(T target, Instance instance) where T : VirtualMachineInstance
        {
            target.Id = instance.InstanceId;
            target.Name = instance.Tags?.FirstOrDefault(tag => tag.Key == "Name")?.Value;
            switch (instance.State?.Name?.Value)
            {
                case "pending": target.Status = VirtualMachineInstanceStatus.Pending; break;
                case "running": target.Status = VirtualMachineInstanceStatus.Running; break;
                case "shutting-down": target.Status = VirtualMachineInstanceStatus.ShuttingDown; break;
                case "terminated": target.Status = VirtualMachineInstanceStatus.Terminated; break;
                case "stopping": target.Status = VirtualMachineInstanceStatus.Stopping; break;
                case "stopped": target.Status = VirtualMachineInstanceStatus.Stopped; break;
                default: target.Status = VirtualMachineInstanceStatus.Unknown; break;
            }
            return target;
        }

        private static AlarmStatus ConvertStatus(StateValue state)
        {
            return state == StateValue.ALARM ? AlarmStatus.Alarm : state == StateValue.OK ? AlarmStatus.Ok : AlarmStatus.InsufficientData;
        }

        #endregion
    }
}
