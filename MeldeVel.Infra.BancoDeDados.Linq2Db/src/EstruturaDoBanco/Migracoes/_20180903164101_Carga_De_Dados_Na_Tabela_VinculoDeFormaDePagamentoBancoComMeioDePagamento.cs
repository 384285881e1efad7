/*
 * Seeds one link row into VinculoDeFormaDePagamentoBancoComMeioDePagamento and removes that row in
 * Down. The row ties the PagamentoTributo payment means to transfer type Utilizado, boleto segment
 * JTituloDeImposto_Iss_Darf_Gps and bank payment form Ds. Up and Down walk the same in-memory list
 * and convert each enum to a number in the same way, so a rollback finds exactly the rows that
 * were inserted.
 */
using FluentMigrator;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180903164101L, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20180903164101_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        /// <summary>
        /// PrefixoDeTabela builds the physical table name from the logical name. Up and Down share
        /// it, so both touch the same table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// The list is built when the migration object is constructed. A field initializer cannot
        /// call instance members, which is why the factory it calls is static. Adding an entry here
        /// makes both Up and Down handle one more row.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePagamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>()
        {
            ObterBoletoTributosDarfSimples()
        };

        /// <summary>
        /// Returns a new instance on each call, so the list holds its own object that nothing else
        /// shares.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoTributosDarfSimples()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.PagamentoTributo,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Utilizado,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.JTituloDeImposto_Iss_Darf_Gps,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.Ds
            };
        }

        /// <summary>
        /// Each list entry becomes one inserted row whose column names match the property names of
        /// the anonymous object. The enums are stored as numbers: TipoDeTransferencia as short, the
        /// other three as int.
        /// </summary>
        public override void Up()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePagamento)
            {
                Insert.IntoTable(_nomeDaTabela)
                    .Row(new
                    {
                        MeioDePagamento = vinculoDeFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculoDeFormaDePagamentoBancoComMeioDePagamento.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculoDeFormaDePagamentoBancoComMeioDePagamento.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculoDeFormaDePagamentoBancoComMeioDePagamento.FormaDePagamentoBanco.To<int>()
                    });
            }
        }

        /// <summary>
        /// Deletes rows whose four columns all equal the listed values. The conversions must stay
        /// identical to the ones in Up; if one changes, for example int instead of short, the match
        /// can miss the seeded row and leave it in place.
        /// </summary>
        public override void Down()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePagamento)
            {
                Delete.FromTable(_nomeDaTabela)
                    .Row(new
                    {
                        MeioDePagamento = vinculoDeFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculoDeFormaDePagamentoBancoComMeioDePagamento.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculoDeFormaDePagamentoBancoComMeioDePagamento.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculoDeFormaDePagamentoBancoComMeioDePagamento.FormaDePagamentoBanco.To<int>()
                    });
            }
        }
    }
}
