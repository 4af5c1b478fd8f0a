#!/usr/bin/env python3
# Stand-in for the program of the agent's deployment service module (DeploymentService.exe in
# Modules/DeploymentService), which installs the agent on a remote Windows computer: it copies the
# agent installer to the computer, runs it with the probe's agent configuration, and tells whether
# that worked. No computer is reached from here. Placed in the module folder under the program's
# name, it is run as the program is: DeploymentService.exe ADDRESS [CONFIGURATION_FILE]. It answers
# from deployment-service.json beside it ({"refused": {"ADDRESS": "reason"}}): a refused address
# fails with the reason on its error output and exit code 1; any other is recorded as installed in
# deployments.log beside it (address, then the size of the configuration it was given) with exit
# code 0.
import json
import os
import sys


def main():
    if len(sys.argv) < 2:
        print("usage: DeploymentService.exe ADDRESS [CONFIGURATION_FILE]", file=sys.stderr)
        return 2
    here = os.path.dirname(os.path.abspath(__file__))
    address = sys.argv[1]
    data_file = os.path.join(here, "deployment-service.json")
    refused = {}
    if os.path.exists(data_file):
        with open(data_file) as f:
            refused = json.load(f).get("refused", {})
    if address in refused:
        print(refused[address], file=sys.stderr)
        return 1
    size = os.path.getsize(sys.argv[2]) if len(sys.argv) > 2 else 0
    with open(os.path.join(here, "deployments.log"), "a") as f:
        f.write("%s %d\n" % (address, size))
    print("Agent installed on %s" % address)
    return 0


if __name__ == "__main__":
    sys.exit(main())
