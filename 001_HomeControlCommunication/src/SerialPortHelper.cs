/*
 * Lists the machine's serial port names and checks whether a given name is among them, each query
 * reading the current names from SerialPort.GetPortNames afresh. ExistSerialPort relies on
 * SerialPortList, while SerialPortCount queries the names on its own; failures are written to the
 * console and turned into null, 0 or false.
 */
using System;
using System.IO.Ports;


namespace HomeControl.Communication
{
    public class SerialPortHelper 
    {
        /// <summary>
        /// 取得串口名称列表
        /// </summary>
        public SerialPort[] SerialPortList()
        {
            try
            {
                string[] ports = SerialPort.GetPortNames();
                SerialPort[] SerialPorts = new SerialPort[ports.Length];

                for (int i = 0; i < SerialPorts.Length; i++)
                {
                    // Ports are only constructed here, not opened, with fixed settings of 9600
                    // baud, no parity and 8 data bits.
                    SerialPorts[i] = new SerialPort(ports[i], 9600, Parity.None, 8);
                }
                return SerialPorts;
            }
            catch (Exception ex)
            {
                Console.WriteLine("SerialPortList - " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 取得可用串口个数
        /// </summary>
        public int SerialPortCount
        {
            get
            {
                try
                {
                    return SerialPort.GetPortNames().Length;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("SerialPortCount - " + ex.Message);
                }
                return 0;
            }
        }
        /// <summary>
        /// 判断指定串口是否可用（SerialPortName：串口名称，如COM1）
        /// </summary>
        public bool ExistSerialPort(string SerialPortName)
        {
            try
            {
                bool boResult = false;
                SerialPort[] SerialPortArr = SerialPortList();
                // If SerialPortList returned null, this foreach throws and the catch below turns
                // it into false; the comparison is exact and case-sensitive, so "com1" does not
                // match "COM1".
                foreach (SerialPort o in SerialPortArr)
                {
                    if (o.PortName == SerialPortName)
                    {
                        boResult = true;
                    }
                }
                return boResult;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ExistSerialPort - " + ex.Message);
            }
            return false;
        }

    }
}
