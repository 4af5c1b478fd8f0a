#!/usr/bin/env python3
"""Stand-in for the Amazon cloud APIs that 002_RalleZa's AmazonConnection calls: EC2 (regions,
instances, start/reboot/stop/terminate) and CloudWatch (alarms). It is moto's server mode (the
Python package moto), bound to 127.0.0.1 only, here loaded with the instances and alarms of the JSON
file given with --data (see data.json beside this file): per region, instances (name tag, image,
type, and "stopped" to stop one after launch) and metric alarms (metric, threshold, comparison and
the state they are set to). Any access keys are accepted.

usage: amazon_stub.py --data data.json [--port 0]
Prints "listening on PORT" once loaded; the callers reach it through AWS_ENDPOINT_URL=http://127.0.0.1:PORT.
"""
import argparse
import json
import socket
import sys
import threading

import boto3
from moto.server import ThreadedMotoServer


def free_port():
    with socket.socket() as s:
        s.bind(("127.0.0.1", 0))
        return s.getsockname()[1]


def load(url, data):
    for region, content in data.get("regions", {}).items():
        kw = dict(endpoint_url=url, region_name=region, aws_access_key_id="loader", aws_secret_access_key="loader")
        ec2 = boto3.client("ec2", **kw)
        for vm in content.get("instances", []):
            instance = ec2.run_instances(ImageId=vm["image"], InstanceType=vm["type"], MinCount=1, MaxCount=1,
                                         TagSpecifications=[{"ResourceType": "instance", "Tags": [{"Key": "Name", "Value": vm["name"]}]}])["Instances"][0]
            if vm.get("state") == "stopped":
                ec2.stop_instances(InstanceIds=[instance["InstanceId"]])
        cloudwatch = boto3.client("cloudwatch", **kw)
        for alarm in content.get("alarms", []):
            cloudwatch.put_metric_alarm(AlarmName=alarm["name"], AlarmDescription=alarm.get("description", ""),
                                        MetricName=alarm["metric"], Namespace=alarm["namespace"], Statistic="Average",
                                        Period=300, EvaluationPeriods=1, Threshold=alarm["threshold"],
                                        ComparisonOperator=alarm["comparison"])
            if alarm.get("state", "OK") != "OK":
                cloudwatch.set_alarm_state(AlarmName=alarm["name"], StateValue=alarm["state"], StateReason=alarm.get("reason", alarm["state"]))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    with open(args.data) as f:
        data = json.load(f)
    port = args.port or free_port()
    server = ThreadedMotoServer(ip_address="127.0.0.1", port=port, verbose=False)
    server.start()
    load("http://127.0.0.1:%d" % port, data)
    print("listening on %d" % port, flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    sys.exit(main())
