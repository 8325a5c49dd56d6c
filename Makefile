# `make test` builds the stand-ins, the program and its tests, then runs the tests;
# `make run` builds and starts NumBlock. Both need an X display in DISPLAY.
XUNIT = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
MONO = LD_LIBRARY_PATH=$(CURDIR)/stubs MONO_IOMAP=all mono

.PHONY: stubs test run

stubs:
	$(MAKE) -C stubs

test: stubs
	dotnet build tests/NumBlock.Tests
	HOME=$$(mktemp -d) $(MONO) $(XUNIT) tests/NumBlock.Tests/bin/Debug/net48/NumBlock.Tests.dll

run: stubs
	dotnet build src/NumBlock
	$(MONO) src/NumBlock/bin/Debug/net48/NumBlock.exe
