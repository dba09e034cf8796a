// Stand-in for the native sample-dll library that Program calls: SetCallback keeps the
// callback, RunCallback calls it with a handle, the count of RunCallback calls so far.
package main

/*
typedef void (*callback)(long long);
static void call(callback f, long long handle) { f(handle); }
*/
import "C"

var kept C.callback
var calls C.longlong

//export SetCallback
func SetCallback(f C.callback) { kept = f }

//export RunCallback
func RunCallback() {
	calls++
	C.call(kept, calls)
}

func main() {}
