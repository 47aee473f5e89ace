using System;
using ClcCs;

namespace Example
{
    /// <summary>
    /// Runs one sale through ClcCs.Com's ClcApi, used as IClcApi: mono Example.exe ACCOUNT AMOUNT (in cents).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: mono Example.exe ACCOUNT AMOUNT");
                return;
            }
            IClcApi api = new ClcApi();
            api.setAccountNum(args[0]);
            api.setAmount(int.Parse(args[1]));
            if (api.sale() == 0)
            {
                Console.WriteLine("AuthCode: " + api.getAuthCode());
                Console.WriteLine("TransId: " + api.getTransId());
            }
            else
            {
                Console.WriteLine("Failed: " + api.getErrText());
            }
        }
    }
}
