/*
 * Carries two settable strings, CardCode and CardName, with no logic or validation.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class ParceiroNovo
    {
        public string CardCode { get; set; }
        public string CardName { get; set; }
    }
}
