/*
 * Seeds a link table that pairs bank payment forms for tax and fee slips with one payment method,
 * one transfer type and one slip segment. Twelve static factories each build one link object, and
 * a field initializer gathers them into a list when the migration instance is created. Up walks
 * that list and queues one insert per entry. Down walks it again and queues one delete per entry,
 * matching on all four columns. FluentMigrator orders this migration by the version number in its
 * attribute, running Up when migrating forward and Down when rolling back.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Seeds one link row per tax or fee slip form, all tied to the same payment method, transfer
    /// type and slip segment; only the bank payment form differs between rows.
    /// </summary>
    [Migration(20180222133801, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20180222133801_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        /// <summary>
        /// PrefixoDeTabela adds the shared table prefix, so the name used here must match the one
        /// the table was created with.
        /// </summary>
        private readonly string _nomeDaTabela = "VinculoDeFormaDePagamentoBancoComMeioDePagamento".PrefixoDeTabela();

        /// <summary>
        /// Up inserts and Down deletes from this same list, so an entry added or removed here
        /// changes both directions together.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
            _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
            {
                ObterBoletoCarnesEAssemelhadosPrefeituraIptu(),
                ObterBoletoCarnesEAssemelhadosTributoDarfSimples(),
                ObterBoletoCarnesEAssemelhadosTributoGnre(),
                ObterBoletoCarnesEAssemelhadosTributoFgtsGFip(),
                ObterBoletoCarnesEAssemelhadosIpva(),
                ObterBoletoCarnesEAssemelhadosLicenciamento(),
                ObterBoletoCarnesEAssemelhadosTributoDpvat(),
                ObterBoletoCarnesEAssemelhadosGps(),
                ObterBoletoCarnesEAssemelhadosTributoGareSpDr(),
                ObterBoletoCarnesEAssemelhadosGareSpIcms(),
                ObterBoletoCarnesEAssemelhadosGareSpItCmd(),
                ObterBoletoCarnesEAssemelhadosMultaDeTransito(),
            };

        /// <summary>
        /// Each factory returns a fresh object; all twelve use BoletoCarnesEAssemelhados, Itau and
        /// the O_MultaDeTransitoPorViolacao segment, so only FormaDePagamentoBanco tells the rows
        /// apart.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosMultaDeTransito()
        {
            // The initializer sets all four properties that Up and Down read; a property left out
            // here would reach them with its default value instead of a chosen one.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraDetran
            };
        }

        /// <summary>
        /// The factories are static because a C# field initializer cannot call instance methods,
        /// and the list field is filled by such an initializer.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosGareSpItCmd()
        {
            // Eleventh entry in the list, so Up queues this insert eleventh and Down queues this
            // delete eleventh.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.GareSp_ItCmd
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosGareSpIcms()
        {
            // Tenth entry; its form, GareSp_Icms, is one of three GareSp forms in the list, next
            // to GareSp_ItCmd and GareSp_LicenciamentoVeiculoComFrotaSeguranca.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.GareSp_Icms,
            };
        }

        /// <summary>
        /// The method name says DR, but the form it links is
        /// GareSp_LicenciamentoVeiculoComFrotaSeguranca.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosTributoGareSpDr()
        {
            // This form differs from the one in ObterBoletoCarnesEAssemelhadosLicenciamento, which
            // uses BoletoBancarioMascaraLicenciamento, so the two licensing-related rows do not
            // share a key.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.GareSp_LicenciamentoVeiculoComFrotaSeguranca
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosGps()
        {
            // Eighth entry; Up inserts it after the DPVAT row and before this GareSp licensing
            // row.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraGps
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosTributoDpvat()
        {
            // Seventh entry in the list, built with the DPVAT mask form.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraDpvat
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosLicenciamento()
        {
            // Sixth entry in the list; it holds the licensing mask form.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraLicenciamento
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosIpva()
        {
            // Fifth entry, right after the GFIP row, with the IPVA mask form.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraIpva
            };
        }

        /// <summary>
        /// If another factory returned the same FormaDePagamentoBanco as this one, Up would insert
        /// two equal rows unless a table constraint rejected the second. Down's first delete for
        /// them would then match both rows, so the second delete would find nothing to remove.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosTributoFgtsGFip()
        {
            // Fourth entry in the list, built with the GFIP mask form.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraGFip
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosTributoGnre()
        {
            // Third entry, so Up inserts it after the IPTU and DARF Simples rows.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraGnre
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosTributoDarfSimples()
        {
            // Second entry; DarfSimples and the three GareSp values are the only forms here
            // without the BoletoBancarioMascara prefix.
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.DarfSimples,
            };
        }

        /// <summary>
        /// First entry in the list, so its row is the first insert Up queues and the first delete
        /// Down queues.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoCarnesEAssemelhadosPrefeituraIptu()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.BoletoCarnesEAssemelhados,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Itau,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.O_MultaDeTransitoPorViolacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoBancarioMascaraPrefeituraIptu
            };
        }

        /// <summary>
        /// Adds one row per list entry, twelve rows in all, with each enum written as its
        /// underlying number.
        /// </summary>
        public override void Up()
        {
            // The list is built once per migration instance, so Up and Down see the same twelve
            // objects. The property names of each anonymous object become column names, so
            // renaming a property breaks the insert.
            foreach (var vinculoDeFormaDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // TipoTransferenciaId is converted to short while the other ids are converted to
                // int, so each conversion has to match its column type.
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    MeioDePagamento = vinculoDeFormaDePagamento.MeioDePagamento.To<int>(),
                    TipoDeTransferencia = vinculoDeFormaDePagamento.TipoDeTransferencia.To<short>(),
                    SegmentoDoBoleto = vinculoDeFormaDePagamento.SegmentoDoBoleto.To<int>(),
                    FormaDePagamentoBanco = vinculoDeFormaDePagamento.FormaDePagamentoBanco.To<int>(),
                });
            }
        }

        /// <summary>
        /// Deletes by matching all four ids, so only rows whose values equal these entries exactly
        /// are removed.
        /// </summary>
        public override void Down()
        {
            // Walks the list in the same order as Up, so the IPTU row is deleted first and the
            // DETRAN row last.
            foreach (var vinculoDeFormaDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // The property names and conversions mirror Up's row one for one. A column renamed
                // or a conversion changed in Up must be changed here too, or the delete would name
                // a different column or compare a different value and leave the seeded row in
                // place.
                Delete.FromTable(_nomeDaTabela).Row(new
                {
                    MeioDePagamento = vinculoDeFormaDePagamento.MeioDePagamento.To<int>(),
                    TipoDeTransferencia = vinculoDeFormaDePagamento.TipoDeTransferencia.To<short>(),
                    SegmentoDoBoleto = vinculoDeFormaDePagamento.SegmentoDoBoleto.To<int>(),
                    FormaDePagamentoBanco = vinculoDeFormaDePagamento.FormaDePagamentoBanco.To<int>(),
                });
            }
        }
    }
}
