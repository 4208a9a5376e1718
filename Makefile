export LD_LIBRARY_PATH := $(CURDIR)/stubs

stubs/DevioWrapper.dll.so: stubs/DevioWrapper.c
	gcc -shared -fPIC -pthread -o $@ $<

test: stubs/DevioWrapper.dll.so
	dotnet build src
	dotnet test tests

example: stubs/DevioWrapper.dll.so
	dotnet run examples/Calibrate.cs

.PHONY: test example
