/*
 * Reads a Banco do Brasil CNAB300 GNRE return file. A record selector picks the record class for
 * each line from its leading characters, and the parsed objects become a ContaCorrente holding the
 * header data and one TransacaoDePagamento per G record. Z trailer lines are recognised so that
 * parsing does not fail, but their content is not used. The class only reads files; building a
 * record list for writing throws.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

#pragma warning disable 1591

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300
{
    public class RetornoBancoDoBrasil300Gnre : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoDoBrasil300Gnre()
        {
            LayoutBancario = new PelnoLor300GnreLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers calls RecordSelector for every line to choose among these three classes.
            var engine = new MultiRecordEngine(RecordSelector,
                typeof(PelnoLor300GnreSegmentoARetorno),
                typeof(PelnoLor300GnreSegmentoGRetorno),
                typeof(PelnoLor300GnreSegmentoZRetorno)
            );

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        #region Conversões
        /// <summary>
        /// A missing header leaves the account's header fields unset, and G records are still read.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);

            var listaDeRegistrosG = BuscarDetalheSegmentoG(listaDeRegistrosDoArquivoDeRetorno).ToList();
            DetalhesDeRegistroG(listaDeRegistrosG, contaCorrente);
            
            return contaCorrente;
        }

        /// <summary>
        /// Checks run in the order header, detail, trailer. A line that matches none of them
        /// throws, which stops reading the whole file.
        /// </summary>
        private System.Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            //Header do arquivo
            if (ValidaHeaders(recordString, out var type1)) return type1;

            //Registros Multiplos
            if (ValidaDetalhes(recordString, out var type2)) return type2;

            //Trailler do arquivo
            if (ValidaTrailes(recordString, out var type3)) return type3;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeaders(string recordString, out System.Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(PelnoLor300GnreSegmentoARetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Matches record type A followed by the six-character file-name field. An A line
            // carrying another file name is therefore not a header and ends in the exception in
            // RecordSelector.
            return recordString.StartsWith("AREC390");
        }

        private static bool ValidaTrailes(string recordString, out System.Type recordSelector1)
        {
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(PelnoLor300GnreSegmentoZRetorno);
                return true;
            }
            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with Z is taken as the trailer.
            return recordString.StartsWith("Z");
        }

        private static PelnoLor300GnreSegmentoARetorno BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when there is no header and throws when the file has
            // more than one. The exact-type check excludes subclasses.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(PelnoLor300GnreSegmentoARetorno)).Cast<PelnoLor300GnreSegmentoARetorno>().SingleOrDefault();
        }

        private static void PreencheHeader(PelnoLor300GnreSegmentoARetorno headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null)
                return;

            // The bank code is set to "001" here, not read from the file.
            contaCorrente.NumeroDaConta.CodigoDoBanco = "001";
            contaCorrente.NumeroDoConvenio = headerDoArquivo.NumeroConvenio;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.CodigoDeOrigemDoArquivo = 4;
            // The return number comes from SequencialDoRetorno, the six-digit field at positions
            // 271 to 276.
            contaCorrente.NumeroDoRetorno = headerDoArquivo.SequencialDoRetorno.To<int>();
        }

        private void DetalhesDeRegistroG(List<PelnoLor300GnreSegmentoGRetorno> listaDeRegistrosG, ContaCorrente contaCorrente)
        {
            foreach (var registroG in listaDeRegistrosG)
            {
                // Parsed as ddMMyyyy; an all-zero date does not parse, and the code below
                // treats DateTime.MinValue as "no date".
                var dataDePagamento = registroG.DataPagamento.ConverteStringParaData("ddMMyyyy");
                // The debit amount is used when it is positive; otherwise the guide total is used.
                // For example, a debit of 0 and a total of 150.00 give 150.00.
                var valorDoPagamento = registroG.ValorDebito > 0 ? registroG.ValorDebito : registroG.ValorTotal;
                // Each date falls back to the other when it is DateTime.MinValue, so a record with
                // only one date gets it in both fields; with neither date, both stay MinValue.
                // Authentication takes AutenticacaoSisbb, then NumeroAutorizacaoDebito, then an
                // empty string. Every payment gets the same "00" occurrence whatever the file
                // holds.
                contaCorrente.ListaDePagamentos.Add(
                    new TransacaoDePagamento
                    {
                        Cedente = new global::MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria
                        {
                            // The file's numeric CPF/CNPJ identifier is cast straight to the enum.
                            TipoDeInscricao = (global::MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico)registroG.IdentificadorCpfCnpj
                        },
                        NumeroDaConta = new global::MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                        {
                            NumeroDaConta = registroG.ContaCorrente,
                            CodigoDoBanco = "001",
                            NumeroDaAgencia = registroG.PrefixoAgencia
                        },
                        DataDePagamento = dataDePagamento == DateTime.MinValue ? registroG.DataVencimento : dataDePagamento,
                        DataDeVencimento = registroG.DataVencimento == DateTime.MinValue ? dataDePagamento : registroG.DataVencimento,
                        ValorDaMora = registroG.ValorJuros,
                        ValorDaMulta = registroG.ValorMulta,
                        ValorDoPagamento = valorDoPagamento,
                        ValorDoDocumento = registroG.ValorTotal,
                        ValorPrincipal = registroG.ValorPrincipal,
                        NomeDoFavorecido = registroG.NomeContribuinte,
                        AutenticacaoDoPagamento = registroG.AutenticacaoSisbb ?? registroG.NumeroAutorizacaoDebito ?? "",
                        OcorrenciasDeRetorno = "00".ListaDeStringsPorGroupDe(2),
                        SeuNumero = registroG.IdentificadorDaGuia ?? ""
                    });
            }

        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(PelnoLor300GnreSegmentoGRetorno);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForSegmentoG(string recordString)
        {
            // Any line starting with G is treated as a detail record.
            return recordString.StartsWith("G");
        }

        /// <summary>
        /// Keeps G records in file order and matches by exact type.
        /// </summary>
        private static IEnumerable<PelnoLor300GnreSegmentoGRetorno> BuscarDetalheSegmentoG(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(PelnoLor300GnreSegmentoGRetorno))
                .Cast<PelnoLor300GnreSegmentoGRetorno>()
                .ToList();


        #endregion
    }
}
#pragma warning restore 1591
