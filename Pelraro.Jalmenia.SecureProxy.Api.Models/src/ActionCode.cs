/*
 * Four action codes numbered explicitly, None zero through Info three.
 */
using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum ActionCode
    {
        None = 0,
        ReqAction = 1,
        Action = 2,
        Info = 3
    }
}
