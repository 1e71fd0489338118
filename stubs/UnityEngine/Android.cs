// Stand-in for the app's Android activity with its billing, ad and server SDK. Each call is printed and
// answered at once, as the SDK answers, through UnitySendMessage to "Main Camera". The billing stand-in
// always answers unpaid and the redeem-code server accepts no code; a server switch answers the environment
// variable named as its Java method, "1" where it is unset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        // Java method -> Unity callback and its answer; a null answer is a server switch.
        static readonly Dictionary<string, (string callback, string answer)> sdk = new Dictionary<string, (string callback, string answer)>
        {
            ["SDKPay"] = ("GetPayCallback", "false"),
            ["check_Budan_Now"] = ("GetBudanCallback", "0"),
            ["show_Ex_Dialog"] = ("GetEx_ID", "0"),
            ["show_Inter_Video_Ad"] = ("GetVideoCallback", "true"),
            ["show_Cm_Dialog"] = ("GetCmCallback", "true"),
            ["get_Show_Video_Button"] = ("GetValueOfVideoCallback", null),
            ["get_Show_Cm_Button"] = ("GetValueOfCommentCallback", null),
            ["get_Show_Hutui_Button"] = ("GetValueOfHutuiCallback", null),
            ["get_NoTest_BL"] = ("GetPercentCallback", null),
            ["get_Show_Ad_Level"] = ("GetShowAdsLevel", null),
            ["get_UI_Type"] = ("GetUIType", null),
        };

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine(("java: " + methodName + " " + string.Join(" ", args)).TrimEnd());
            if (sdk.TryGetValue(methodName, out var reply))
            {
                GameObject.Find("Main Camera").SendMessage(reply.callback, reply.answer ?? Environment.GetEnvironmentVariable(methodName) ?? "1");
            }
        }

        public void Dispose()
        {
        }
    }
}
