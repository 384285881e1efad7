/*
 * Parses a CNAB 240 return file through a FileHelpers multi-record engine and turns its records
 * into a ContaCorrente holding a list of payment transactions. For each line the engine calls
 * RecordSelector. RecordSelector tries the header tests, then the detail-segment tests, then the
 * trailer tests, each reading fixed character positions, and raises an exception when none
 * matches. ConvertaListaDeRegistrosEmContaCorrente then takes the parsed record array, copies the
 * file header into the account and builds one transaction per A, J, O or N2 segment. Each
 * transaction takes its payment method from the batch header with the same batch code and its
 * authentication from a following Z segment.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240
{
    public class RetornoDaycovalCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoDaycovalCnab240()
        {
            LayoutBancario = new DaycovalCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type that RecordSelector can return appears in this list, so the engine can
            // build whichever record class the selector picks; a new segment test needs its type
            // registered here too.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof (Daycoval240HeaderArquivo),
                typeof (Daycoval240TrailerDoArquivo),
                typeof (Daycoval240TrailerDoLote),
                typeof (Daycoval240HeaderDoLoteV010),
                typeof(Daycoval240SegmentoA),
                typeof (Daycoval240SegmentoB),
                typeof (Daycoval240SegmentoC),
                typeof (Daycoval240SegmentoJ),
                typeof (Daycoval240SegmentoJ52),
                typeof (Daycoval240SegmentoO),
                typeof (Daycoval240SegmentoW),
                typeof (Daycoval240SegmentoN1Gps),
                typeof (Daycoval240SegmentoN2Darf),
                typeof (Daycoval240SegmentoN3DarfSimples),
                typeof (Daycoval240SegmentoN4DarJ),
                typeof (Daycoval240SegmentoN5GareSp),
                typeof (Daycoval240SegmentoZ));
        }

        /// <summary>
        /// The first group that recognises the line decides its type. Detail tests require record
        /// type 3 and trailer tests require 5 or the 99999 prefix, so the groups do not compete for
        /// the same line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            Type recordSelector1;
            if (ValidaTrailer(recordString, out recordSelector1))
                return recordSelector1;

            // The unmatched line is embedded in brackets in the message so the offending record
            // can be located in the file.
            throw new Exception(string.Format("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{0}]", recordString));
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (Daycoval240HeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLoteV010(recordString))
            {
                type = typeof (Daycoval240HeaderDoLoteV010);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            // Under CNAB 240 this prefix is the 707 bank-code field, batch number 0000 and record
            // type 0.
            return recordString.StartsWith("70700000");
        }
        private bool SeForHeaderDoLoteV010(string recordString)
        {
            // Indices 7-8 must be record type 1 followed by C, and indices 13-15 must read 010.
            // The literal 010 is the decimal int 10, whose ToString gives "10", and PadLeft widens
            // it to "010". Unlike the other tests this one does not check the 707 prefix. Lines
            // shorter than 16 characters make Substring throw ArgumentOutOfRangeException before
            // any comparison is decided.
            return recordString.Substring(7,2) == "1C" && recordString.Substring(13,3) == 010.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// Tests run in a fixed order and the first match wins. Order matters only between J and
        /// J52, which share the letter J at index 13.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof (Daycoval240SegmentoA);
                return true;
            }
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof (Daycoval240SegmentoB);
                return true;
            }
            if (SeForSegmentoC(recordString))
            {
                type1 = typeof (Daycoval240SegmentoC);
                return true;
            }
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof (Daycoval240SegmentoJ);
                return true;
            }
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof (Daycoval240SegmentoJ52);
                return true;
            }
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof (Daycoval240SegmentoO);
                return true;
            }
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof (Daycoval240SegmentoW);
                return true;
            }
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof (Daycoval240SegmentoZ);
                return true;
            }
            type1 = null;
            return false;
        }

        private bool SeforSegmentoA(string recordString)
        {
            // Index 13 carries the segment letter once the line is known to be a detail record.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        private bool SeForSegmentoC(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "C";
        }

        private bool SeForSegmentoJ(string recordString)
        {
            // A J line counts as plain J only when index 14 is not blank. A J line with a blank
            // index 14 falls through to the J52 test, which needs "52" at indices 17-18. A J line
            // passing neither test goes on to the trailer tests and ends in the exception.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(14,1).Trim() != string.Empty;
        }

        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17,2) == "52";
        }

        private bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        private bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }
        private bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            // Detail records are identified by the 707 prefix and record type 3 at index 7.
            return recordString.StartsWith("707") && recordString.Substring(7, 1) == "3";
        }

        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof (Daycoval240TrailerDoLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof (Daycoval240TrailerDoArquivo);
                return true;
            }
            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Record type 5 at index 7 marks a batch trailer. The file trailer prefix 70799999 has
            // 9 at index 7, so the two trailer tests never both match.
            return recordString.Substring(0, 3) == "707" && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("70799999");
        }

        /// <summary>
        /// The header is filled before the payments. With no file header, the account's own fields
        /// stay as the new ContaCorrente created them, and the payments are still added.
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
        /// Transactions are appended grouped by kind: all A segments, then J, then O, then N2. Each
        /// group keeps file order, because Where preserves it. The Z list is sorted by sequential
        /// number and materialised once, so FirstOrDefault below yields the nearest qualifying Z.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var pagamentosA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof (Daycoval240SegmentoA)).Cast<Daycoval240SegmentoA>();
            var pagamentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240SegmentoJ)).Cast<Daycoval240SegmentoJ>();
            var pagamentosO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240SegmentoO)).Cast<Daycoval240SegmentoO>();
            var pagamentosN2 = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240SegmentoN2Darf)).Cast<Daycoval240SegmentoN2Darf>();
            var segmentosZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240SegmentoZ)).Cast<Daycoval240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();

            // Example in batch 1: A seq 1, B seq 2, Z seq 3, A seq 4, Z seq 5. A1 gets Z3, and A4
            // gets Z5 because Z3 is not after it. With A seq 1, A seq 2, Z seq 3, A1 gets no Z
            // because A2 lies between, and A2 gets Z3. Only A segments block here, so a J or O
            // between an A and a Z does not stop the match.
            foreach (var segmentoA in pagamentosA)
            {
                // The batch header is matched by CodigoDoLote, and the first one found wins if
                // several share the code.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240HeaderDoLoteV010)).Cast<Daycoval240HeaderDoLoteV010>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                // When no batch header carries this batch code, the payment method is the enum
                // value 0.
                var formaDePagamento = (EnumFormaDePagamento) 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // When no Z follows before the next payment of the batch, the authentication is an
                // empty string.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !pagamentosA.Any(p => p.CodigoDoLote == segmentoA.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // Segment A supplies only one date, so both payment and due date take
                // DataDoPagamento. The payee's account and NumeroDaConta each receive only the
                // bank code. Return occurrences pass through ListaDeStringsPorGroupDe(2), as in
                // every kind below.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico) segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            // Same steps as for A, but the due date comes from the segment's own DataDeVencimento.
            foreach (var segmentoJ in pagamentosJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240HeaderDoLoteV010)).Cast<Daycoval240HeaderDoLoteV010>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                var formaDePagamento = (EnumFormaDePagamento) 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // Only other J segments of the same batch sitting between this J and a Z stop that
                // Z from matching.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !pagamentosJ.Any(p => p.CodigoDoLote == segmentoJ.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""

                });
            }
            // For O segments the name comes from NomeDaConcessionariaOuOrgao and the amount from
            // ValorAPagar.
            foreach (var segmentoO in pagamentosO)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240HeaderDoLoteV010)).Cast<Daycoval240HeaderDoLoteV010>().FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                var formaDePagamento = (EnumFormaDePagamento) 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // The Z search is blocked only by other O segments of the same batch.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                    && !pagamentosO.Any(p => p.CodigoDoLote == segmentoO.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NossoNumero,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            // For N2 segments the contributor becomes the Cedente name. SeuNumero and NossoNumero
            // take the document numbers assigned by the company and by the bank.
            foreach (var segmentoN in pagamentosN2)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Daycoval240HeaderDoLoteV010)).Cast<Daycoval240HeaderDoLoteV010>().FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);
                var formaDePagamento = (EnumFormaDePagamento) 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLote.FormaDePagamento;
                }

                // The Z search is blocked only by other N2 segments of the same batch.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                    && !pagamentosN2.Any(p => p.CodigoDoLote == segmentoN.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico) segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN.Contribuinte
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when the file has no header record and throws
        /// InvalidOperationException when it has more than one.
        /// </summary>
        private static Daycoval240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof (Daycoval240HeaderArquivo))
                .Cast<Daycoval240HeaderArquivo>()
                .SingleOrDefault();
        }

        private static void PreencheHeader(Daycoval240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A null header returns at once, so a file without a header still yields an account,
            // with these fields untouched.
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The header's inscription type is cast straight to the generic enum, so its numeric
            // values must line up with EnumTipoDeInscricaoGenerico.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico) headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            // CodigoDeOrigemDoArquivo receives the header's remittance/return code unchanged.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
