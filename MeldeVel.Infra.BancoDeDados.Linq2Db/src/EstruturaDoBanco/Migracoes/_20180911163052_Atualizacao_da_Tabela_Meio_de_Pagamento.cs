using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180911163052L, "Atualização da Tabela Meio de Pagamento")]
    public class _20180911163052_Atualizacao_da_Tabela_Meio_de_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");

        /// <summary>
        /// Keyed by the numeric value of the payment method. Each entry sets the description of the
        /// row that already holds that key.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeNovosMeiosDePagamento = new Dictionary<int, string>()
        {
            { TiposDeMeioPagamento.TributoSemCodigoDeBarras.To<int>(), "DARF sem Codigo de Barras" }
        };

        public override void Up()
        {
            foreach (var novoMeioDePagamento in _listaDeNovosMeiosDePagamento)
            {
                // This is an update, not an insert. When no row has this Codigo, nothing changes. Codigo
                // is set to its own value, so only Descricao actually changes.
                Update.Table(_nomeDaTabela).Set(new { Codigo = novoMeioDePagamento.Key, Descricao = novoMeioDePagamento.Value }).Where(new { Codigo = novoMeioDePagamento.Key });
            }
            
        }

        public override void Down()
        {
        }
    }
}
