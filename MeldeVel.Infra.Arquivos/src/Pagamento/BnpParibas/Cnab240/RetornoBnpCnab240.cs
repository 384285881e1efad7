/*
 * Reads a bank return file of 240-character lines into a ContaCorrente holding one
 * TransacaoDePagamento per A or J segment. For each line, the FileHelpers engine calls
 * RecordSelector, which picks a record type from fixed positions; a line that fits no rule stops
 * the read with an exception. ConvertaListaDeRegistrosEmContaCorrente then fills holder and
 * account data from the file header. It also builds the payments, taking the payment form from the
 * header of each segment's lot and the authentication from a following Z segment.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240
{
    public class RetornoBnpCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBnpCnab240()
        {
            LayoutBancario = new BnpCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers parses a line only into one of the types given here, so adding a record
            // kind needs both a branch in RecordSelector and an entry in this list.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(Bnp240HeaderArquivo), typeof(Bnp240SegmentoB), typeof(Bnp240SegmentoC), typeof(Bnp240SegmentoJ52), typeof(Bnp240TrailerDoArquivoRetorno), typeof(Bnp240TrailerDoLoteRetorno), typeof(Bnp240HeaderDoLoteRetorno), typeof(Bnp240SegmentoARetorno), typeof(Bnp240SegmentoZRetorno), typeof(Bnp240SegmentoJRetorno));
        }

        /// <summary>
        /// Tests headers, then details, then trailers, and returns the first match. For lines
        /// starting with 752, the rules cannot overlap, because offset 7 reads 0 for the file
        /// header prefix 75200000, 1 for a lot header, 3 for details, 5 for a lot trailer and 9 for
        /// the file trailer. A line matching none, such as one with another bank code, raises an
        /// exception whose message contains the whole line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            if (ValidaTrailer(recordString, out var recordSelector1))
                return recordSelector1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Bnp240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Bnp240HeaderDoLoteRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("75200000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Offsets 7 and 8 hold TipoDeRegistro and TipoDeOperacao of Bnp240HeaderDoLoteRetorno.
            // For example, lot 1 gives 752, 0001 and then 1C, i.e. 75200011C, which never begins
            // with the file header prefix 75200000.
            return recordString.StartsWith("752") && recordString.Substring(7, 2) == "1C";
        }

        /// <summary>
        /// Every detail rule first requires 752 and a 3 at offset 7, then reads the segment letter
        /// at offset 13. Only J needs a further split, done on offsets 17 and 18.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Bnp240SegmentoARetorno);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Bnp240SegmentoB);
                return true;
            }

            if (SeForSegmentoC(recordString))
            {
                type1 = typeof(Bnp240SegmentoC);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Bnp240SegmentoJRetorno);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Bnp240SegmentoJ52);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Bnp240SegmentoZRetorno);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Builds no record list of its own; any call throws NotSupportedException.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        private static bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        private static bool SeForSegmentoC(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "C";
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            // Both J checks read the same two characters, so a J line matches exactly one of this
            // method and SeForSegmentoJ52; for example, 52 at offsets 17 and 18 selects
            // Bnp240SegmentoJ52.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }

        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private static bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith("752") && recordString.Substring(7, 1) == "3";
        }

        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Bnp240TrailerDoLoteRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Bnp240TrailerDoArquivoRetorno);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Offset 7 is TipoDeRegistro in Bnp240TrailerDoLoteRetorno, whose value 5 marks a lot
            // trailer.
            return recordString.Substring(0, 3) == "752" && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("75299999");
        }

        /// <summary>
        /// Only the file header, the lot headers and the A, J and Z segments feed the result; B, C,
        /// J52 and trailer records are parsed but not read here.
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
        /// Filters by exact runtime type, so an instance of a subclass would not be picked up. All
        /// A payments are added before any J payment, and each segment adds exactly one
        /// TransacaoDePagamento.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var segmentosA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240SegmentoARetorno)).Cast<Bnp240SegmentoARetorno>();
            var segmentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240SegmentoJRetorno)).Cast<Bnp240SegmentoJRetorno>();
            var segmentosZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240SegmentoZRetorno)).Cast<Bnp240SegmentoZRetorno>();
            // The Where and Cast query is not an array, so the as cast yields null and ToArray
            // runs. The Z segments are thus collected once for the lookups in both loops, while
            // segmentosA and segmentosJ stay lazy and are filtered again on each use.
            var segmentosZarray = segmentosZ as Bnp240SegmentoZRetorno[] ?? segmentosZ.ToArray();

            // Declared outside both loops, so a segment whose lot has no header keeps the form set
            // for the segment before it, even across from the A loop to the J loop. For example,
            // an A in lot 1 whose header has TipoDePagamento 30, followed by an A in headerless
            // lot 2, gives both payments form 30; the value stays NaoDefinida only until a header
            // is found.
            var formaDePagto = EnumFormaDePagamento.NaoDefinida;
            foreach (var segmentoA in segmentosA)
            {
                // Searched again for each segment; FirstOrDefault returns the first lot header
                // with the same lot number, or null when there is none.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240HeaderDoLoteRetorno)).Cast<Bnp240HeaderDoLoteRetorno>()
                                                .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                if (headerDoLote != null)
                {
                    formaDePagto = (EnumFormaDePagamento)headerDoLote.TipoDePagamento;
                }

                // The authentication is taken from the first Z segment in the same lot with a
                // higher record number that comes before the next payment of the lot.
                var segmentoZ = segmentosZarray.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroDoRegistroNoLote > segmentoA.NumeroDoRegistroNoLote
                    && !segmentosA.Any(a => a.CodigoDoLote == segmentoA.CodigoDoLote && a.NumeroDoRegistroNoLote > segmentoA.NumeroDoRegistroNoLote && a.NumeroDoRegistroNoLote < x.NumeroDoRegistroNoLote));

                // For A segments, DataDeVencimento is filled from DataDoPagamento. ContaFavorecido
                // and NumeroDaConta both receive only the segment's bank code.
                // AutenticacaoDoPagamento falls back to an empty string when no Z segment matched
                // or its text is null or empty.
                contaCorrente.ListaDePagamentos.Add(
                    new TransacaoDePagamento
                    {
                        TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)segmentoA.TipoDaInstrucao,
                        DataDePagamento = segmentoA.DataDoPagamento,
                        DataDeVencimento = segmentoA.DataDoPagamento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoA.NomeDoBeneficiario
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoA.CodigoDoBanco
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoA.CodigoDoBanco
                        },
                        SeuNumero = segmentoA.NumeroDoDocumento,
                        ValorDoPagamento = segmentoA.ValorDoPagamento,
                        NossoNumero = segmentoA.NossoNumero,
                        OcorrenciasDeRetorno = segmentoA.CodigoDoRetorno1.ListaDeStringsPorGroupDe(2),
                        FormaDePagamento = formaDePagto,
                        AutenticacaoDoPagamento = !string.IsNullOrEmpty(segmentoZ?.Autenticacao) ? segmentoZ.Autenticacao : ""
                    });
            }

            // Handled like the A segments, except that DataDeVencimento has its own source field
            // and TipoDaInstrucao goes through To<int>() before the enum cast.
            foreach (var segmentoJ in segmentosJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240HeaderDoLoteRetorno)).Cast<Bnp240HeaderDoLoteRetorno>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                if (headerDoLote != null)
                {
                    formaDePagto = (EnumFormaDePagamento)headerDoLote.TipoDePagamento;
                }

                // Take a lot with J at record 1, J52 at 2, Z at 3, J at 4 and Z at 5: the first J
                // gets the Z at 3, and the second J gets the Z at 5. The Z at 5 is skipped for the
                // first J because the J at 4 lies between them; A segments do not act as
                // boundaries here.
                var segmentoZ = segmentosZarray.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroDoRegistroNoLote > segmentoJ.NumeroDoRegistroNoLote
                    && !segmentosJ.Any(j => j.CodigoDoLote == segmentoJ.CodigoDoLote && j.NumeroDoRegistroNoLote > segmentoJ.NumeroDoRegistroNoLote && j.NumeroDoRegistroNoLote < x.NumeroDoRegistroNoLote));

                contaCorrente.ListaDePagamentos.Add(
                    new TransacaoDePagamento
                    {
                        TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)segmentoJ.TipoDaInstrucao.To<int>(),
                        DataDePagamento = segmentoJ.DataDoPagamento,
                        DataDeVencimento = segmentoJ.DataDeVencimento,
                        Cedente = new EntidadeBancaria
                        {
                            Nome = segmentoJ.NomeDoBeneficiario
                        },
                        ContaFavorecido = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoJ.CodigoDoBanco
                        },
                        NumeroDaConta = new IdentificacaoDaContaCorrente
                        {
                            CodigoDoBanco = segmentoJ.CodigoDoBanco
                        },
                        SeuNumero = segmentoJ.NumeroDoDocumento,
                        ValorDoPagamento = segmentoJ.ValorDoPagamento,
                        NossoNumero = segmentoJ.NossoNumero,
                        OcorrenciasDeRetorno = segmentoJ.CodigoDoRetorno1.ListaDeStringsPorGroupDe(2),
                        FormaDePagamento = formaDePagto,
                        AutenticacaoDoPagamento = !string.IsNullOrEmpty(segmentoZ?.Autenticacao) ? segmentoZ.Autenticacao : ""
                    });
            }
        }

        private static Bnp240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when there is no file header, which PreencheHeader then
            // skips, and throws InvalidOperationException when more than one is present.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Bnp240HeaderArquivo)).Cast<Bnp240HeaderArquivo>().SingleOrDefault();
        }

        private static void PreencheHeader(Bnp240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a file header, the holder and account fields keep the values the
            // ContaCorrente was created with, while payments are still added afterwards.
            if (headerDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeIdentificacaoDoCliente;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaIdentificacaoDoCliente;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDoCliente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
        }
    }
}
