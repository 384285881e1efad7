/*
 * Turns the lines of a bank return file into a ContaCorrente. CrieEngineDeGeracaoDoArquivo builds
 * a FileHelpers MultiRecordEngine. Its RecordSelector sorts each fixed-width line by three things:
 * the leading "748", the record-type character at index 7 and, for detail lines, the segment
 * letter at index 13. Each line is then parsed into its own record class.
 * ConvertaListaDeRegistrosEmContaCorrente copies the single file header into the account and turns
 * every parsed A, J, O and N detail into a TransacaoDePagamento. Each payment takes its payment
 * form from the lote header with the same CodigoDoLote and its authentication from a later Z
 * record in that lote.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using Sicredi240Segmento5 = MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Sicredi240Segmento5;
using Sicredi240SegmentoZ = MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Sicredi240SegmentoZ;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi
{
    /// <summary>
    /// Overrides CrieEngineDeGeracaoDoArquivo and ConvertaListaDeRegistrosEmContaCorrente from
    /// BaseLeitorDeArquivosDeRetorno. The other members are private helpers for sorting lines and
    /// mapping records.
    /// </summary>
    public class RetornoSicrediCnab240 : BaseLeitorDeArquivosDeRetorno
    {
    
        public RetornoSicrediCnab240()
        {
            // LayoutBancario is inherited state. It is set once here, and the code in this class
            // does not read it again.
            LayoutBancario = new SicrediCnab240Layout();
        }		
		
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers only parses a type that RecordSelector returns if that type is in this
            // list. Sicredi240SegmentoB, J52, W and 5 records are recognised and parsed, but
            // PreenchePagamentos turns none of them into payments. Recognising them keeps
            // RecordSelector from throwing on those lines.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(Sicredi240HeaderArquivo),
                typeof(Sicredi240TrailerDoArquivo),
                typeof(Sicredi240TrailerDoLote),
                typeof(Sicredi240HeaderDoLoteV042),
                //Lote 1
                typeof(Sicredi240SegmentoA),
                typeof(Sicredi240SegmentoB),
                //Lote 2
                typeof(Sicredi240SegmentoJ),
                typeof(Sicredi240SegmentoJ52),
                //Lote 3
                typeof(Sicredi240SegmentoO),
                //Lote 4
                typeof (Sicredi240SegmentoW),//aqui existe somente a existencia de segmento W agora que o arquivo de retorno ainda nao foi identificado
                typeof (Sicredi240SegmentoN1Gps),
                typeof (Sicredi240SegmentoN2Darf),
                typeof (Sicredi240SegmentoN3DarfSimples),
                //Lote5
                typeof (Sicredi240Segmento5),
                typeof (Sicredi240SegmentoZ)
            );
        }


        /// <summary>
        /// FileHelpers calls this once per line. Headers are tried first, then details, then
        /// trailers, and the first match wins. The header, detail and trailer tests need different
        /// characters at index 7, so at most one group can match a well-formed line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type recordSelector;

            if (ValidaHeaders(recordString, out recordSelector))
                return recordSelector;

            if (ValidaDetalhes(recordString, out recordSelector))
                return recordSelector;

            if (ValidaTrailer(recordString, out recordSelector))
                return recordSelector;

            // FileHelpers treats a null return as a line to skip. This exception instead stops the
            // whole read at the first unrecognised line and quotes that line in the message.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }


        /// <summary>
        /// Reports through the out parameter. A match returns true with the record type; no match
        /// returns false with type set to null, so RecordSelector moves on to the detail tests.
        /// </summary>
        static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Sicredi240HeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLoteV042(recordString))
            {
                type = typeof(Sicredi240HeaderDoLoteV042);
                return true;
            }

            type = null;
            return false;
        }

		static bool SeForHeaderDoArquivo(string recordString)
		{
			// Matches "748" followed by lote "0000" at indexes 3–6 and record type '0' at index 7.
			// It cannot overlap the lote header test, which needs '1' at index 7.
			return recordString.StartsWith("748" + "00000");
		}
     
        private static bool SeForHeaderDoLoteV042(string recordString)
        {
            // Reads indexes 7 and 8 only and does not check the "748" prefix, so any line with
            // "1C" there is taken as a lote header. A line shorter than nine characters makes
            // Substring throw ArgumentOutOfRangeException here. Because this test runs before the
            // detail and trailer tests, such a line never reaches the exception in RecordSelector.
            return recordString.Substring(7, 2).Equals("1C");
        }

        /// <summary>
        /// Every segment test first calls SeForTipoDeRegistroDetalhe and then compares the single
        /// character at index 13, so at most one test can match. J and J52 both need 'J' but split
        /// on indexes 17–18. Every 'N' segment, whatever follows the letter, is read as
        /// Sicredi240SegmentoN2Darf.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeforSegmentoA(recordString))
            {
                type = typeof(Sicredi240SegmentoA);
                return true;
            }
            if (SeForSegmentoB(recordString))
            {
                type = typeof(Sicredi240SegmentoB);
                return true;
            }
            if (SeForSegmentoJ(recordString))
            {
                type = typeof(Sicredi240SegmentoJ);
                return true;
            }
            if (SeForSegmentoJ52(recordString))
            {
                type = typeof(Sicredi240SegmentoJ52);
                return true;
            }
            if (SeForSegmentoO(recordString))
            {
                type = typeof(Sicredi240SegmentoO);
                return true;
            }
            if (SeForSegmentoN2(recordString))
            {
                type = typeof(Sicredi240SegmentoN2Darf);
                return true;
            }
            if (SeForSegmento5(recordString))
            {
                type = typeof(Sicredi240Segmento5);
                return true;
            }
            if (SeForSegmentoW(recordString))
            {
                type = typeof(Sicredi240SegmentoW);
                return true;
            }
            if (SeForSegmentoZ(recordString))
            {
                type = typeof(Sicredi240SegmentoZ);
                return true;
            }

            type = null;
            return false;
        }
        
        #region Layout A: Lote 1 - SC --Light // PI Pix

        static bool SeforSegmentoA(string recordString)
        {
            // Example: "7480001300001A..." has "748", lote "0001", '3' at index 7 and segment
            // letter 'A' at index 13.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        static bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        #endregion

        #region Lote 2 - TED ou DOC

        static bool SeForSegmentoJ(string recordString)
        {
            // A 'J' with "52" at indexes 17–18 goes to SeForSegmentoJ52 instead. The != here keeps
            // the two tests exclusive, so their order in ValidaDetalhes does not decide between
            // them.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }

        static bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        #endregion

        static bool SeForSegmento5(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "5";
        }

        #region Lote 3 - Titulos

        static bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        #endregion

        #region Lote 4 - Tributos

        static bool SeForSegmentoN2(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N";
        }

        static bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }

        #endregion

        static bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        /// <summary>
        /// Needs "748" at the start and '3' at index 7. The &amp;&amp; short-circuits, so a line
        /// that fails StartsWith is never indexed. A line that passes needs at least fourteen
        /// characters for the segment tests that call this.
        /// </summary>
        static bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// Tried only after the header and detail tests have failed. The lote trailer needs '5' at
        /// index 7 and the file trailer needs "99999" at indexes 3–7, so at most one of them
        /// matches.
        /// </summary>
        static bool ValidaTrailer(string recordString, out Type recordSelector)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector = typeof (Sicredi240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector = typeof (Sicredi240TrailerDoArquivo);
                return true;
            }

            recordSelector = null;
            return false;
        }

        static bool SeForTrailerDoLote(string recordString)
        {
            // Example: "74800015..." has lote "0001" and record type '5', so it is the trailer of
            // lote 0001.
            return recordString.Substring(0, 3) == "748" && recordString.Substring(7, 1) == "5";
        }

        static bool SeForTrailerDoArquivo(string recordString)
        {
            // Example: "74899999..." has lote field "9999" and record type '9' at index 7.
            return recordString.StartsWith("748" + "99999");
        }

        /// <summary>
        /// Builds the result in two steps: header fields first, then one payment per mapped detail.
        /// A file without a header record still yields an account with payments, because
        /// PreencheHeader returns early on null.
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
        /// Payments are appended grouped by segment kind: all A first, then J, then O, then N.
        /// Within each kind they keep file order, not the file's overall line order. The filters
        /// compare GetType() exactly, so only records whose runtime type is the named class are
        /// picked.
        /// </summary>
        void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These four queries are deferred. Each .Any inside the Z lookups below re-runs its
            // filter over the whole record array.
            var listaSegmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240SegmentoA)).Cast<Sicredi240SegmentoA>();
            var listaSegmentoJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240SegmentoJ)).Cast<Sicredi240SegmentoJ>();
            var listaSegmentoO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240SegmentoO)).Cast<Sicredi240SegmentoO>();
            var listaSegmentoN2 = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240SegmentoN2Darf)).Cast<Sicredi240SegmentoN2Darf>();
            // The Z list is materialised and sorted by NumeroSequencialDoRegistro. FirstOrDefault
            // in the loops therefore finds the lowest-numbered qualifying Z after a payment, not
            // just the first one in file order.
            var listaSegmentoZDoArquivo = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240SegmentoZ)).Cast<Sicredi240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();

            // Example of the Z match below, in lote 1 with A at sequence 2, A at 4 and Z at 5. A 4
            // gets Z 5, while A 2 gets "" because A 4 lies between them. A B segment between them
            // would not block, since only A segments are checked.
            foreach (var segmentoA in listaSegmentoA)
            {
                // The whole record array is scanned again for every payment. The first lote header
                // whose CodigoDoLote matches supplies the payment form.
                var headerSegmentoLote = listaDeRegistrosDoArquivoDeRetorno.
                    Where(c => c.GetType() == typeof(Sicredi240HeaderDoLoteV042)).
                    Cast<Sicredi240HeaderDoLoteV042>().
                    FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                // With no matching lote header, FormaDePagamento keeps the enum's default, its
                // zero value.
                var formaDePagamento = default(EnumFormaDePagamento);
                if (headerSegmentoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerSegmentoLote.FormaDePagamento;
                }

                // The authentication is taken from the first Z in the same lote with a higher
                // sequence number and no payment of its kind before it. Without one, the payment gets an
                // empty string rather than null.
                var segmentoZ = listaSegmentoZDoArquivo.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !listaSegmentoA.Any(p => p.CodigoDoLote == segmentoA.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // The int from TipoDeMovimento is cast straight to EnumTiposDeMovimentoGenerico, a
                // cast C# does not check against the defined members. ContaFavorecido and
                // NumeroDaConta get two separate instances that carry only the bank code. For A
                // segments, DataDeVencimento repeats DataDoPagamento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)ConvertExtentions.To<int>(segmentoA.TipoDeMovimento),
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoA.CodigoDoBanco},
                    NumeroDaConta = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoA.CodigoDoBanco},
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // Same lote-header and Z lookups as the A loop, but only other J segments block a Z.
            // DataDeVencimento comes from the segment's own due date instead of the payment date.
            foreach (var segmentoJ in listaSegmentoJ)
            {
                var headerSegmentoLote = listaDeRegistrosDoArquivoDeRetorno.
                    Where(c => c.GetType() == typeof(Sicredi240HeaderDoLoteV042)).
                    Cast<Sicredi240HeaderDoLoteV042>().
                    FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                var formaDePagamento = default(EnumFormaDePagamento);
                if (headerSegmentoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerSegmentoLote.FormaDePagamento;
                }

                var segmentoZ = listaSegmentoZDoArquivo.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !listaSegmentoJ.Any(p => p.CodigoDoLote == segmentoJ.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)ConvertExtentions.To<int>(segmentoJ.TipoDeMovimento),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoJ.CodigoDoBanco},
                    NumeroDaConta = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoJ.CodigoDoBanco},
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // Same lookups again, with O segments as the only blockers. The O record's field names
            // differ from A and J, so each segment kind keeps its own mapping block.
            foreach (var segmentoO in listaSegmentoO)
            {
                var headerSegmentoLote = listaDeRegistrosDoArquivoDeRetorno.
                    Where(c => c.GetType() == typeof(Sicredi240HeaderDoLoteV042)).
                    Cast<Sicredi240HeaderDoLoteV042>().
                    FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);

                var formaDePagamento = default(EnumFormaDePagamento);
                if (headerSegmentoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerSegmentoLote.FormaDePagamento;
                }

                var segmentoZ = listaSegmentoZDoArquivo.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                    && !listaSegmentoO.Any(p => p.CodigoDoLote == segmentoO.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)ConvertExtentions.To<int>(segmentoO.TipoDeMovimento),
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoO.CodigoDoBanco},
                    NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            //////////////////////////////////////////////////////////////////////
            //// DARF
            foreach (var segmentoN2Darf in listaSegmentoN2)
            {
                // Every 'N' detail was parsed as Sicredi240SegmentoN2Darf, so this loop covers all
                // N lines. The contribuinte becomes the Cedente.
                var headerSegmentoLote = listaDeRegistrosDoArquivoDeRetorno.
                    Where(c => c.GetType() == typeof(Sicredi240HeaderDoLoteV042)).
                    Cast<Sicredi240HeaderDoLoteV042>().
                    FirstOrDefault(x => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote);

                var formaDePagamento = default(EnumFormaDePagamento);
                if (headerSegmentoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerSegmentoLote.FormaDePagamento;
                }

                var segmentoZ = listaSegmentoZDoArquivo.FirstOrDefault(x => x.CodigoDoLote == segmentoN2Darf.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro
                    && !listaSegmentoN2.Any(p => p.CodigoDoLote == segmentoN2Darf.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoN2Darf.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)ConvertExtentions.To<int>(segmentoN2Darf.TipoDeMovimento),
                    DataDePagamento = segmentoN2Darf.DataDoPagamento,
                    DataDeVencimento = segmentoN2Darf.DataVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoN2Darf.Contribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente() {CodigoDoBanco = segmentoN2Darf.CodigoDoBanco},
                    NumeroDaConta = new IdentificacaoDaContaCorrente() { CodigoDoBanco = segmentoN2Darf.CodigoDoBanco },
                    SeuNumero = segmentoN2Darf.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN2Darf.ValorDoPagamento,
                    NossoNumero = segmentoN2Darf.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN2Darf.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

        }

        static Sicredi240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Returns null when no file header was parsed and throws InvalidOperationException
            // when more than one was.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Sicredi240HeaderArquivo)).Cast<Sicredi240HeaderArquivo>().SingleOrDefault();
        }

        /// <summary>
        /// On null nothing is written, and the account keeps whatever its constructor set.
        /// Otherwise the header fills NumeroDaConta, Sacado and the convênio and origin fields.
        /// </summary>
        static void PreencheHeader(Sicredi240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null)
                return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // TipoDaInscricaoDaEmpresa is cast to EnumTipoDeInscricaoGenerico with no check that
            // the value is a defined member.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
