/*
 * Holds an address type's int code and its description.
 */
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.TiposDeEndereco
{
    public class TipoDeEndereco
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }

 
    }
}
