all: bin/Program.exe bin/libsample-dll.so

bin/Program.exe: src/Program.cs
	mkdir -p bin
	mcs -out:$@ $<

bin/libsample-dll.so: stubs/sample-dll.go
	go build -buildmode=c-shared -o $@ $<

run: all
	mono bin/Program.exe

test: all
	mono bin/Program.exe > bin/out
	printf "Callback() is called\nWe've recovered!\n" | diff - bin/out
	@echo "1 passed, 0 failed"

.PHONY: all run test
