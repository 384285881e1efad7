using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Dominio.Comum.Enumeradores
{
    /// <summary>
    /// One value of an enum T with its description, as ITodosOsEnumeradores lists them; Value and
    /// Nome are the member's number and name.
    /// </summary>
    public class BaseParaEnumerador<T>
    {
        public T ID { get; set; }
        public string Description { get; set; }
        public int Value => Convert.ToInt32(ID);
        public string Nome => ID is Enum valor ? valor.GetName() : ID?.ToString();
    }
}
