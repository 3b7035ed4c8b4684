/*
 * Exception for when Bluetooth is not enabled, with an optional message.
 */
using System;

public class BluetoothNotEnabledException : Exception 
{
	 public BluetoothNotEnabledException()
    {
    }

    public BluetoothNotEnabledException(string message)
        : base(message)
    {
    }
}
