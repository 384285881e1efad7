/*
 * Reads an HSBC CNAB 240 return file into a ContaCorrente. The engine built here passes every
 * fixed-width line to RecordSelector, which picks a record class from the bank code "399", the
 * record-type character at index 7 and the segment letter at index 13. The selector stops the read
 * with an exception on any line it cannot place. ConvertaListaDeRegistrosEmContaCorrente then
 * takes the parsed object array, copies the file header into the account and turns each A, J and O
 * detail into a TransacaoDePagamento. Each payment's method comes from the batch header with the
 * same batch number, and its authentication from a Z segment found by sequence number.
 */
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote4;
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240
{
    /// <summary>
    /// Only the layout assignment and the two overrides below are visible entry points; every other
    /// member is a private step of line classification or of mapping records.
    /// </summary>
    public class HsbcRetornoCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public HsbcRetornoCnab240()
        {
            // Fixes the layout to HSBC CNAB 240 as soon as the reader is built, before any file is
            // read.
            LayoutBancario = new HsbcCnab240Layout();
        }

        /// <summary>
        /// FileHelpers calls RecordSelector for each line and parses the line into the type it
        /// returns, so any type the selector can return must be listed here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            MultiRecordEngine engine = new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(Hsbc240RetornoRegistroHeaderArquivo),
                typeof(Hsbc240RegistroTrailerDoArquivo),
                typeof(Hsbc240RegistroHeaderDoLote),
                typeof(Hsbc240RegistroTrailerDoLote),
                typeof(Hsbc240RetornoDetalheDoSegmentoA),
                typeof(Hsbc240RetornoDetalheDoSegmentoB),
                typeof(Hsbc240RetornoDetalheDoSegmentoD),
                typeof(Hsbc240RetornoDetalheDoSegmentoJ),
                typeof(Hsbc240DetalheSegmentoJ52),
                typeof(Hsbc240RetornoDetalheDoSegmentoL),
                typeof(Hsbc240RetornoDetalheDoSegmentoN),
                typeof(Hsbc240RetornoDetalheDoSegmentoO),
                typeof(Hsbc240RetornoDetalheDoSegmentoZ)
                );
            return engine;
        }

        /// <summary>
        /// Checks run as headers, then details, then trailers. The type-character positions are
        /// distinct, so the order mostly affects which Substring is reached first. A line shorter
        /// than nine characters that is not a file header throws ArgumentOutOfRangeException inside
        /// SeForHeaderDoLote before any detail check runs.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var valido))
                return valido;
            if (ValidaDetalhes(recordString, out var recordSelector1))
                return recordSelector1;
            if (ValidaTrailer(recordString, out var recordSelector))
                return recordSelector;
            // The message carries the whole offending line, and throwing here aborts parsing of
            // the entire file rather than skipping the line.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                            "Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Both checks write the out type and return true on a match; on no match the type is null
        /// and the caller moves on to the detail checks.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Hsbc240RetornoRegistroHeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Hsbc240RegistroHeaderDoLote);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The file header is matched by the fixed prefix: bank 399, batch 0000 and record type
            // 0.
            return recordString.StartsWith("39900000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // This check matches "1C" at indexes 7 and 8 and does not test the bank code. For
            // example, "39900011C..." is a batch header.
            return recordString.Substring(7, 2) == "1C";
        }

        /// <summary>
        /// J52 must be told apart from a plain J before either is chosen. A line with "J" at index
        /// 13 and "52" at indexes 17-18 fails the first J test because of its !SeForSegmentoJ52
        /// guard, then matches the J52 test. A J line with anything else there becomes
        /// Hsbc240RetornoDetalheDoSegmentoJ.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Hsbc240RetornoDetalheDoSegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Hsbc240RetornoDetalheDoSegmentoB);
                return true;
            }

            if (SeForSegmentoJ(recordString) && !SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Hsbc240RetornoDetalheDoSegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Hsbc240DetalheSegmentoJ52);
                return true;
            }

            // Segment O is tested inline with the same detail rule as the helpers: bank 399, type
            // 3 and "O" at index 13.
            if (SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "O")
            {
                type1 = typeof(Hsbc240RetornoDetalheDoSegmentoO);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Hsbc240RetornoDetalheDoSegmentoZ);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeforSegmentoA(string recordString)
        {
            return SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            return SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "B";
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            return SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "J";
        }

        private static bool SeForSegmentoJ52(string recordString)
        {
            return SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForHsbcTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";
        }

        /// <summary>
        /// Every segment helper depends on this: bank code 399 in the first three characters and
        /// record type 3 at index 7 mark a detail line, and the segment letter at index 13 then
        /// tells them apart.
        /// </summary>
        private static bool SeForHsbcTipoRegistro(string recordString)
        {
            return recordString.Substring(0, 3) == "399" && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// The batch trailer is tested first. The file trailer "39999999" has "9" at index 7, so it
        /// can never match the batch-trailer test and the order does not hide it.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForHsbcLote(recordString))
            {
                recordSelector1 = typeof(Hsbc240RegistroTrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Hsbc240RegistroTrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForHsbcLote(string recordString)
        {
            // Record type 5 at index 7 marks a batch trailer, for example "39900015...".
            return recordString.Substring(0, 3) == "399" && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("39999999");
        }

        /// <summary>
        /// The header is applied before the payments, and both write into the same new
        /// ContaCorrente that is returned.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// Payments are added grouped by kind: all A records first, then all J, then all O, each
        /// group in array order rather than interleaved as in the file. B and J52 records are
        /// parsed but not read here.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These A, J and O queries are deferred, so each Any in the Z lookups re-scans the
            // full record array; listZ alone is materialised with ToList.
            var lista = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RetornoDetalheDoSegmentoA)).Cast<Hsbc240RetornoDetalheDoSegmentoA>();
            var listJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RetornoDetalheDoSegmentoJ)).Cast<Hsbc240RetornoDetalheDoSegmentoJ>();
            var listO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RetornoDetalheDoSegmentoO)).Cast<Hsbc240RetornoDetalheDoSegmentoO>();
            var listZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RetornoDetalheDoSegmentoZ)).Cast<Hsbc240RetornoDetalheDoSegmentoZ>().ToList();
            // Declared outside the loops, so a record whose batch has no matching header keeps the
            // method set by the previous record, across all three loops. The enum default applies
            // only until the first header is found.
            EnumFormaDePagamento formaDePagamento = EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
            foreach (var segmentoA in lista)
            {
                // Takes the first batch header with the same LoteDeServico; the whole record array
                // is scanned again for each payment.
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RegistroHeaderDoLote)).Cast<Hsbc240RegistroHeaderDoLote>().FirstOrDefault(x => x.LoteDeServico == segmentoA.LoteDeServico);
                // The bank authentication comes from the first Z segment in the same batch with a
                // higher sequence number and no A of the batch between them. For example, with Z
                // records at 2, 4 and 6, an A at 3 takes the one at 4. With no such Z, the
                // authentication is left empty.
                var trailer = listZ.Where(x => x.CodigoDoLote == segmentoA.LoteDeServico).OrderBy(x => x.NumeroSequencialDoRegistro).FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistroNoLote
                    && !lista.Any(p => p.LoteDeServico == segmentoA.LoteDeServico && p.NumeroSequencialDoRegistroNoLote > segmentoA.NumeroSequencialDoRegistroNoLote && p.NumeroSequencialDoRegistroNoLote < x.NumeroSequencialDoRegistro));
                if (header != null)
                {
                    // The numeric FormaDeLancamento is cast straight to the enum, with no range
                    // check on the value.
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDeLancamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDePagamento,
                    Cedente = new Bancos.EntidadeBancaria()
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.NumeroDoDocumento,
                    ValorDoPagamento = segmentoA.ValorParaCredito,
                    OcorrenciasDeRetorno =  segmentoA.Ocorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailer?.AutenticacaoBanco ?? ""
                });
            }
            foreach (var segmentoJ in listJ)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RegistroHeaderDoLote)).Cast<Hsbc240RegistroHeaderDoLote>().FirstOrDefault(x => x.LoteDeServico == segmentoJ.LoteDeServico);
                // Same Z selection rule as for segment A, except that only J records of the same
                // batch can block a Z, so an A or O between them does not.
                var trailer = listZ.Where(x => x.CodigoDoLote == segmentoJ.LoteDeServico).OrderBy(x => x.NumeroSequencialDoRegistro).FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistroNoLote
                    && !listJ.Any(p => p.LoteDeServico == segmentoJ.LoteDeServico && p.NumeroSequencialDoRegistroNoLote > segmentoJ.NumeroSequencialDoRegistroNoLote && p.NumeroSequencialDoRegistroNoLote < x.NumeroSequencialDoRegistro));

                if (header != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDeLancamento;
                }

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new Bancos.EntidadeBancaria()
                    {
                        Nome = segmentoJ.NomeDoCedente
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    SeuNumero = segmentoJ.PagadorEfetivoOuSeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    CodigoDeBarras = segmentoJ.CodigoDeBarras,
                    OcorrenciasDeRetorno =  segmentoJ.Ocorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailer?.AutenticacaoBanco ?? ""
                });
            }
            foreach (var segmentoO in listO)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RegistroHeaderDoLote)).Cast<Hsbc240RegistroHeaderDoLote>().FirstOrDefault(x => x.LoteDeServico == segmentoO.LoteDeServico);
                // Same Z selection rule again, with only O records of the same batch acting as
                // blockers.
                var trailer = listZ.Where(x => x.CodigoDoLote == segmentoO.LoteDeServico).OrderBy(x => x.NumeroSequencialDoRegistro).FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistroNoLote
                    && !listO.Any(p => p.LoteDeServico == segmentoO.LoteDeServico && p.NumeroSequencialDoRegistroNoLote > segmentoO.NumeroSequencialDoRegistroNoLote && p.NumeroSequencialDoRegistroNoLote < x.NumeroSequencialDoRegistro));

                if (header != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDeLancamento;
                }

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento()
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDePagamento,
                    DataDeVencimento = segmentoO.DataDeVencimento,
                    Cedente = new Bancos.EntidadeBancaria()
                    {
                        Nome = segmentoO.NomeDoOrgao,
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorDoPagamento,
                    CodigoDeBarras = segmentoO.CodigoDeBarras,
                    OcorrenciasDeRetorno =  segmentoO.Ocorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailer?.AutenticacaoBanco ?? ""
                });
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when there is no file header and throws
        /// InvalidOperationException when there is more than one, which stops the conversion.
        /// </summary>
        private static Hsbc240RetornoRegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc240RetornoRegistroHeaderArquivo)).Cast<Hsbc240RetornoRegistroHeaderArquivo>().SingleOrDefault();
        }

        private static void PreencheHeader(Hsbc240RetornoRegistroHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // With no file header the account keeps whatever values it was built with, and
            // payments are still filled afterwards.
            if (headerDoArquivo == null)
                return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The numeric registration type from the header is cast directly to the generic enum.
            contaCorrente.Sacado.TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaooDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.EmpresaNome;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.EmpresaContaNumero;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.EmpresaAgenciaNumero;
            // The remittance/return code is passed through unchanged as the file origin.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }
    }
}
