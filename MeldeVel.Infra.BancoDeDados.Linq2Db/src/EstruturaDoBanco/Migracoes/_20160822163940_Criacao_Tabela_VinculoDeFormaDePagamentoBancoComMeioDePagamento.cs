/*
 * Defines a FluentMigrator migration that creates a lookup table pairing bank payment forms with a
 * payment medium, a transfer type and a boleto segment, and seeds it with fixed rows. The seed
 * list is built when the migration object is constructed: a field initializer calls one static
 * factory per combination. Up then adds a primary key to the TipoSegmentoDoBoleto table, creates
 * the lookup table and inserts one row per list entry, in list order. Down undoes both schema
 * changes in reverse order. The table name field is shared by Up and Down, so both address the
 * same table.
 */
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The first argument is the migration's version number, and FluentMigrator runs migrations in
    /// ascending version order and records applied versions. Changing it makes the runner treat
    /// this as a different migration, so a database that already applied it would run it again and
    /// fail on the existing table.
    /// </summary>
    [Migration(20160822163940, "Criacao da Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20160822163940_Criacao_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        /// <summary>
        /// Computed once per instance and read by Up and Down, so creation, seeding and dropping
        /// all use the same prefixed name. Editing the literal after the migration has been applied
        /// would make Down look for a table that Up never created under that name.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// Seed data, built when the migration is constructed, which is before Up runs; the
        /// initializer may call the factories only because they are static. Up inserts the entries
        /// in this order and Codigo is an identity column, so the order decides which Codigo each
        /// combination receives. Reordering or inserting in the middle shifts every later code. The
        /// list holds 32 entries: 2 boleto, 7 transfer, 15 collection (arrecadacao) and 8 tax.
        /// FormaDePagamentoBanco alone does not identify a row. For example,
        /// PagamentoConcessionaria appears three times and differs only in SegmentoDoBoleto.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento =
           new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>()
                
            {
                
                /****************************************************************************/
                /* Boleto                                                                   */
                /****************************************************************************/
                
                ObterBoletoProprioBanco(),
                ObterBoletoDeOutroBanco(),
                /****************************************************************************/
                /* Transferencia                                                            */
                /****************************************************************************/
                ObterTransferenciaEntreContaCorrente(),
                ObterTransferenciaDeContaCorrenteParaPoupanca(),
                ObterTransferenciaDoc(),
                ObterTransferenciaTedCipMesmaTitularidade(),
                ObterTransferenciaTedCipOutraTitularidade(),
                ObterTransferenciaTedStrMesmaTitularidade(),
                ObterTransferenciaTedStrOutraTitularidade(),

                /****************************************************************************/
                /* Boleto Arrecadacao                                                       */
                /****************************************************************************/
                ObterBoletoArrecadacaoPrefeituraIptu(),
                ObterBoletoArrecadacaoSaneamento(),
                ObterBoletoArrecadacaoEnergiaEletricaEGas(),
                ObterBoletoArrecadacaoTelecomunicacoes(),
                ObterBoletoArrecadacaoGovernoTributoDarfSimples(),
                ObterBoletoArrecadacaoGovernoTributoGnre(),
                ObterBoletoArrecadacaoGovernoTributoFgtsGFip(),
                ObterBoletoArrecadacaoGovernoIpva(),
                ObterBoletoArrecadacaoGovernoLicenciamento(),
                ObterBoletoArrecadacaoGovernoTributoDpvat(),
                ObterBoletoArrecadacaoGovernoGps(),
                ObterBoletoArrecadacaoGovernoTributoGareSpDr(),
                ObterBoletoArrecadacaoGovernoGareSpIcms(),
                ObterBoletoArrecadacaoGovernoGareSpItCmd(),
                ObterBoletoArrecadacaoMultaDeTransito(),

                /****************************************************************************/
                /*  Tributos                                                                */
                /****************************************************************************/

                ObterTributoSemCodigoDeBarrasDarfNormal(),
                ObterTributoSemCodigoDeBarrasDarfSimples(),
                ObterTributoSemCodigoDeBarrasGps(),
                ObterTributoSemCodigoDeBarrasDarJ(),
                ObterTriburoSemCodigoDeBarrasGareSpIcms(),
                ObterTriburoSemCodigoDeBarrasGareSpItCmd(),
                ObterTriburoSemCodigoDeBarrasGareSpDr(),
                ObterTriburoSemCodigoDeBarrasGnre()                
            };

        /// <summary>
        /// Tax entries (the ObterTributoSemCodigoDeBarras and ObterTriburoSemCodigoDeBarras
        /// factories) share one shape: medium Tributo with both transfer type and segment
        /// NaoDefinido, so only FormaDePagamentoBanco varies. This one uses TributoGnre, the same
        /// value as the Arrecadacao entry from ObterBoletoArrecadacaoGovernoTributoGnre. The two
        /// rows are told apart only by MeioDePagamento and by SegmentoDoBoleto, which is
        /// OrgaosGovernamentais there.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTriburoSemCodigoDeBarrasGnre()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGnre
            };
        }

        /// <summary>
        /// Tax row for TributoGareSpDr. The collection entry from
        /// ObterBoletoArrecadacaoGovernoTributoGareSpDr carries the same FormaDePagamentoBanco, so
        /// a lookup by that value alone returns two rows, one per medium.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTriburoSemCodigoDeBarrasGareSpDr()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpDr
            };
        }

        /// <summary>
        /// Tax row for TributoGareSpItcmd. It pairs with ObterBoletoArrecadacaoGovernoGareSpItCmd,
        /// which has the same form but uses medium Arrecadacao and segment OrgaosGovernamentais.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTriburoSemCodigoDeBarrasGareSpItCmd()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpItcmd
            };
        }

        /// <summary>
        /// Tax row for TributoGareSpIcms. It pairs with the collection entry built by
        /// ObterBoletoArrecadacaoGovernoGareSpIcms, so this form also appears under both mediums.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTriburoSemCodigoDeBarrasGareSpIcms()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpIcms
            };
        }

        /// <summary>
        /// Tax row for TributoDarj. No collection entry in the list uses this form, so it maps only
        /// to the Tributo medium.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTributoSemCodigoDeBarrasDarJ()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoDarj
            };
        }

        /// <summary>
        /// Tax row for TributoGps. It pairs with ObterBoletoArrecadacaoGovernoGps, which carries
        /// the same form under medium Arrecadacao.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTributoSemCodigoDeBarrasGps()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGps
            };
        }

        /// <summary>
        /// Tax row for TributoDarfSimples. It pairs with
        /// ObterBoletoArrecadacaoGovernoTributoDarfSimples. DarfSimples is therefore one of six
        /// forms seeded under both Tributo and Arrecadacao; the others are GNRE, GPS and the three
        /// GARE-SP values.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTributoSemCodigoDeBarrasDarfSimples()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoDarfSimples
            };
        }
        
        /// <summary>
        /// Tax row for TributoDarfNormal. Like TributoDarj, it has no collection counterpart in the
        /// list, so it is reachable only through the Tributo medium.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTributoSemCodigoDeBarrasDarfNormal()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Tributo,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoDarfNormal
            };
        }

        /// <summary>
        /// Collection entries share one shape: medium Arrecadacao, transfer type NaoDefinido and a
        /// concrete SegmentoDoBoleto. Traffic fines are the only entry with segment
        /// MultasDeTransito, and it is also the only entry whose form is MultaDeTransito.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoMultaDeTransito()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.MultasDeTransito,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.MultaDeTransito
            };
        }

        /// <summary>
        /// Government collection entry with segment OrgaosGovernamentais and form
        /// TributoGareSpItcmd. The tax entry from ObterTriburoSemCodigoDeBarrasGareSpItCmd shares
        /// this form with both segment and transfer type NaoDefinido.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoGareSpItCmd()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpItcmd
            };
        }

        /// <summary>
        /// Government collection entry for TributoGareSpIcms. Ten entries in the list use segment
        /// OrgaosGovernamentais, and within that segment each FormaDePagamentoBanco occurs once, so
        /// the segment and the form together pick a single row.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoGareSpIcms()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpIcms
            };
        }

        /// <summary>
        /// Government collection entry for TributoGareSpDr. It matches the tax entry on
        /// FormaDePagamentoBanco and differs from it on MeioDePagamento and SegmentoDoBoleto.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoTributoGareSpDr()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGareSpDr
            };
        }

        /// <summary>
        /// Government collection entry for TributoGps. Its tax counterpart is
        /// ObterTributoSemCodigoDeBarrasGps.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoGps()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGps
            };
        }

        /// <summary>
        /// Government collection entry for TributoDpvat. This form appears only here, so no tax
        /// entry shares it.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoTributoDpvat()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoDpvat
            };
        }

        /// <summary>
        /// Government collection entry for TributoLicenciamento. This form has no tax counterpart
        /// in the list.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoLicenciamento()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoLicenciamento
            };
        }

        /// <summary>
        /// Government collection entry for TributoIpva. This form is seeded only under the
        /// Arrecadacao medium.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoIpva()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoIpva
            };
        }
        
        /// <summary>
        /// Government collection entry for TributoFgtsGfip. This form has no tax counterpart in the
        /// list.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoTributoFgtsGFip()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoFgtsGfip
            };
        }
        
        /// <summary>
        /// Government collection entry for TributoGnre. Its tax counterpart, from
        /// ObterTriburoSemCodigoDeBarrasGnre, is the last entry in the list and so receives the
        /// highest Codigo.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoTributoGnre()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoGnre
            };
        }
       
        /// <summary>
        /// Government collection entry for TributoDarfSimples. The list has no collection entry for
        /// TributoDarfNormal, only this one for the Simples form.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoGovernoTributoDarfSimples()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.OrgaosGovernamentais,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoDarfSimples
            };
        }
        
        /// <summary>
        /// Utility-bill entry. Telecomunicacoes, EnergiaEletricaGas and Saneamento all map to
        /// PagamentoConcessionaria. Only SegmentoDoBoleto distinguishes these three rows, so a
        /// query must filter on the segment to get a single one.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoTelecomunicacoes()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.Telecomunicacoes,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.PagamentoConcessionaria
            };
        }

        /// <summary>
        /// Utility-bill entry for segment EnergiaEletricaGas, mapped to PagamentoConcessionaria
        /// like the telecom and sanitation entries.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoEnergiaEletricaEGas()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.EnergiaEletricaGas,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.PagamentoConcessionaria
            };
        }
        
        /// <summary>
        /// Utility-bill entry for segment Saneamento, mapped to PagamentoConcessionaria.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoSaneamento()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.Saneamento,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.PagamentoConcessionaria
            };
        }

        /// <summary>
        /// Municipal collection entry. It is the only one with segment Prefeituras, and it maps to
        /// TributoIptUPrefeituras rather than to PagamentoConcessionaria. It is the first
        /// collection entry in the list.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoArrecadacaoPrefeituraIptu()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Arrecadacao,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.Prefeituras,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TributoIptUPrefeituras
            };
        }

        /// <summary>
        /// Transfer entries share one shape: medium Transferencia, segment NaoDefinido and a
        /// concrete TipoDeTransferencia. TedOutraTitularidade is used by both TED_STR and TedCip,
        /// so TipoDeTransferencia is what separates this row from the one built by
        /// ObterTransferenciaTedCipOutraTitularidade.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedStrOutraTitularidade()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.TED_STR,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade
            };
        }

        /// <summary>
        /// TED_STR with the same account holder maps to TedMesmaTitularidade. The TedCip entry from
        /// ObterTransferenciaTedCipMesmaTitularidade maps to the same form.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedStrMesmaTitularidade()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.TED_STR,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TedMesmaTitularidade
            };
        }

        /// <summary>
        /// TedCip to another holder maps to TedOutraTitularidade, as the TED_STR entry does.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedCipOutraTitularidade()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.TedCip,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade
            };
        }

        /// <summary>
        /// TedCip with the same holder maps to TedMesmaTitularidade. The four TED entries use two
        /// transfer types and two forms, giving four distinct combinations.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedCipMesmaTitularidade()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.TedCip,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.TedMesmaTitularidade
            };
        }

        /// <summary>
        /// Transfer type Doc maps to form DocTed. No other entry uses DocTed, so this row alone
        /// links the Doc type to a form.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaDoc()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.Doc,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.DocTed
            };
        }

        /// <summary>
        /// Credit to a savings account uses transfer type CreditoEmConta, the same as the
        /// checking-account entry. The two rows differ only in FormaDePagamentoBanco, which here is
        /// CreditoEmContaPoupança.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaDeContaCorrenteParaPoupanca()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.CreditoEmConta,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.CreditoEmContaPoupança
            };
        }

        /// <summary>
        /// Credit between checking accounts also uses transfer type CreditoEmConta, with form
        /// CreditoEmContaCorrenteSalario. This is the first transfer entry in the list.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaEntreContaCorrente()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.CreditoEmConta,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario
            };
        }

        /// <summary>
        /// Boleto entries use medium Boleto with both transfer type and segment NaoDefinido, so
        /// FormaDePagamentoBanco alone separates this entry, BoletoOutroBanco, from the same-bank
        /// one.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoDeOutroBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.BoletoOutroBanco
            };
        }

        /// <summary>
        /// Same-bank boleto maps to BoletoMesmoBanco. It is the first entry in the list, so it
        /// receives the first identity value assigned to the new table.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoProprioBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = Dominio.Pagamentos.Administracoes.TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = Dominio.Pagamentos.Administracoes.TiposDeFormaDePagamentoBancoEnum.BoletoMesmoBanco
            };
        }

        /// <summary>
        /// FluentMigrator records the expressions built here and executes them in the order they
        /// were declared, so the table is created before any insert refers to it.
        /// </summary>
        public override void Up()
        {
            // Adds a primary key on Codigo of the TipoSegmentoDoBoleto table, which is a different
            // table from the one this migration creates. That table must already exist with a
            // Codigo column and no primary key, or this step fails and the migration stops. Both
            // names pass through PrefixoDeTabela, and Down must build exactly the same strings to
            // drop the key again.
            Create
            .PrimaryKey($"{BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PK_TipoSegmentoDoBoleto")}")
            .OnTable($"{BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoSegmentoDoBoleto")}")
            .Column("Codigo");

            // Codigo is an identity column, so the inserts below omit it and the database
            // generates it. TipoDeTransferencia is Int16 while the other enum columns are Int32,
            // and the insert converts each value to the matching width. No foreign keys are
            // declared, so the database does not check the stored numbers against any other table.
            Create
            .Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey($"Pk_{_nomeDaTabela}_Codigo").Identity()
            .WithColumn("MeioDePagamento").AsInt32()
            .WithColumn("TipoDeTransferencia").AsInt16()
            .WithColumn("SegmentoDoBoleto").AsInt32()
            .WithColumn("FormaDePagamentoBanco").AsInt32();

            // One insert expression per list entry, in list order. An empty list would leave the
            // table created but with no rows.
            foreach (VinculoDeFormaDePagamentoBancoComMeioDePagamento item in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // The anonymous object's property names become column names, so they must match
                // the columns created above exactly. Each enum is converted with To<T>() to the
                // numeric type of its column: short for TipoDeTransferencia and int for the rest.
                Insert
                .IntoTable(_nomeDaTabela)
                .Row(new
                {
                    MeioDePagamento = item.MeioDePagamento.To<int>(),
                    TipoDeTransferencia = item.TipoDeTransferencia.To<short>(),
                    SegmentoDoBoleto = item.SegmentoDoBoleto.To<int>(),
                    FormaDePagamentoBanco = item.FormaDePagamentoBanco.To<int>()
                });
            }            
        }

        /// <summary>
        /// Reverses Up in the opposite order: first the lookup table, then the key added to
        /// TipoSegmentoDoBoleto. The TipoSegmentoDoBoleto table itself and its rows are left in
        /// place.
        /// </summary>
        public override void Down()
        {
            // Dropping the table also discards its seeded rows and its own Pk_ constraint, so
            // neither needs a separate delete.
            Delete.Table(_nomeDaTabela);

            // Removes the primary key that Up added to TipoSegmentoDoBoleto. The key name and the
            // table name must be built with the same literals as in Up, or the database will not
            // find the constraint to delete.
            Delete
            .PrimaryKey($"{BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PK_TipoSegmentoDoBoleto")}")
            .FromTable($"{BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoSegmentoDoBoleto")}");
        }
    }
}
