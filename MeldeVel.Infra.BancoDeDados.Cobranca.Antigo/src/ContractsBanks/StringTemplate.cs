/*
 * Fills a text template by replacing each brace-wrapped tag with the matching value from a field
 * dictionary. Validate runs the fill and turns a missing key into a general Exception.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class StringTemplate
    {
        private readonly Dictionary<string, object> _fields;
        /// <summary>
        /// GetString writes its result back into this field.
        /// </summary>
        private string _template;

        public StringTemplate(Dictionary<string, object> pFields, string pTemplate)
        {
            _fields = pFields;
            _template = pTemplate;
        }

        public string GetString()
        {
            // The lazy pattern matches the shortest text between braces, newlines included; for
            // example, "Venc {Data}" yields the match "{Data}".
            var regex = new Regex(@"{(.|\n)+?}");
            var template = _template;
            // Matches come from a local copy of the starting text, while the replacements go into
            // _template.
            foreach (var item in regex.Matches(template))
            {
                // Removes every brace to get the key; a key that is not in the dictionary throws
                // KeyNotFoundException.
                var tag = item.ToString().Replace("}", string.Empty).Replace("{", string.Empty);
                // A null value matches no type pattern, so it falls to default and becomes an
                // empty string. String.Replace swaps every occurrence, so a repeated tag is filled
                // at its first match.
                switch (_fields[tag])
                {
                    case DateTime _:
                        _template = _template.Replace(item.ToString(), _fields[tag] != null ? Convert.ToDateTime(_fields[tag]).ToShortDateString() : "");
                        continue;
                    case BoeDocTypeEnum _:
                        // An enum value is written as its underlying number; for example, a member
                        // with value 3 gives "3".
                        _template = _template.Replace(item.ToString(), _fields[tag] != null ? Convert.ToInt32(_fields[tag]).ToString() : "");
                        continue;
                    default:
                        _template = _template.Replace(item.ToString(), _fields[tag] != null ? _fields[tag].ToString() : "");
                        break;
                }
            }
            return _template;
        }
        
        public void Validate()
        {
            try
            {
                GetString();
            }
            catch (KeyNotFoundException)
            {
                // KeyNotFoundException is rethrown as a plain Exception with a Portuguese message,
                // and the inner exception is not kept.
                throw new Exception("Não foi encontrado o campo informado");
            }
        }
    }
}
