# Builds NewDSN with its stand-ins, runs its tests, and starts it in the CAD host's stand-in.
NATIVE = stubs/bin
XVFB = $(if $(DISPLAY),,xvfb-run -a)
export MONO_IOMAP = all
export LD_LIBRARY_PATH := $(CURDIR)/$(NATIVE):$(LD_LIBRARY_PATH)

build:
	mkdir -p $(NATIVE)
	gcc -shared -fPIC -o $(NATIVE)/libWSClient.so stubs/WSClient/WSClient.c
	gcc -shared -fPIC -o $(NATIVE)/libiSIPException.so stubs/iSIPException/iSIPException.c
	dotnet build tests/NewDSN.Tests.csproj

test: build
	xvfb-run -a mono "$$(dotnet msbuild tests/NewDSN.Tests.csproj -getProperty:XunitConsole48Path)" \
		tests/bin/Debug/net48/NewDSN.Tests.dll -parallel none

run: build
	UGII_USER_DIR=$(CURDIR)/ugii $(XVFB) mono src/bin/Debug/net48/NXOpen.exe src/bin/Debug/net48/NewDSN.dll

.PHONY: build test run
