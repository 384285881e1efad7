using System;
using System.Linq;

namespace LicenseControlLib.ApiRequests.Serializers
{
    public class SnakeJsonSerializerStrategy : RestSharp.PocoJsonSerializerStrategy
    {
        protected override string MapClrMemberNameToJsonFieldName(string clrPropertyName)
        {
            //coloca o caracter maiusculo em minusculo e se nao for o primeiro inclua o _ (underline).    
            return string.Concat(clrPropertyName.Select((x, i) => char.IsUpper(x) ? $"{(i == 0 ? "" : "_")}{char.ToLower(x)}" : x.ToString()));
        }
    }
}
