/*
 * A node in a user authorization tree, nested through RamosFilhos and linked to its parent through
 * PaiId. Its enum and boolean properties wrap raw int and string fields. The constructor starts
 * with FullNone and an empty child list, so children can be added without a null check.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
    public class ArvoreAutorizacaoDeUsuario
    {
        public ArvoreAutorizacaoDeUsuario()
        {
            OpcaoEnum = TipoDeOpcaoEnum.FullNone;
            RamosFilhos = new List<ArvoreAutorizacaoDeUsuario>();
        }

        const string Sim = "Y";
        const string Nao = "N";

        public string Id { get; set; }
        public string Nome { get; set; }
        public int Opcao { get; set; }

        public TipoDeOpcaoEnum OpcaoEnum
        {
            get { return (TipoDeOpcaoEnum)Opcao; }
            set { Opcao = (int)value; }
        }

        public string PaiId { get; set; }
        public int Nivel { get; set; }
        public int Ordem { get; set; }
        public string EhItem { get; set; }

        /// <summary>
        /// Only the exact text "Y" reads as true; null, "N" or any other text reads as false. The
        /// setter only ever stores "Y" or "N".
        /// </summary>
        public bool EhUmItem
        {
            get { return EhItem == Sim; }
            set { EhItem = value ? Sim : Nao; }
        }

        public int Acao { get; set; }
        public List<ArvoreAutorizacaoDeUsuario> RamosFilhos { get; set; }
    }
}
