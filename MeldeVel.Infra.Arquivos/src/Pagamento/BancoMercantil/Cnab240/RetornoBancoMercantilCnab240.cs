/*
 * Reads a CNAB 240 return file in this bank's layout and turns it into a ContaCorrente with its
 * payments. FileHelpers' MultiRecordEngine calls RecordSelector once per line. The selector picks
 * a record class from fixed character positions: record kind at index 7, lote layout version at
 * 13–15 and segment letter at 13. It tries headers, then details, then trailers, and throws if
 * none fits. ConvertaListaDeRegistrosEmContaCorrente then copies account and company data from the
 * single file header and adds one TransacaoDePagamento per A, J, O or N2 Darf segment. Each
 * payment takes its payment form from a lote header and its authentication from a later Z segment
 * in the same lote.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240
{
    /// <summary>
    /// Supplies the two hooks the base reader needs: the engine with its record selector, and the
    /// conversion of parsed records into a ContaCorrente.
    /// </summary>
    public class RetornoBancoMercantilCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoMercantilCnab240()
        {
            // The layout object is assigned once per instance, in the constructor.
            LayoutBancario = new BancoMercantilCnab240Layout();
        }

        /// <summary>
        /// The engine only builds records of the types given in this array. RecordSelector must
        /// therefore return one of these types for every line it accepts.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector), new[]
        {
            typeof(BancoMercantil240HeaderArquivo),
            typeof(BancoMercantil240TrailerDoArquivo),
            typeof(BancoMercantil240TrailerDoLote),
            typeof(BancoMercantil240HeaderDoLoteV040),
            typeof(BancoMercantil240HeaderDoLoteV046),
            typeof(BancoMercantil240HeaderDoLoteV045),
            typeof(BancoMercantil240HeaderDoLoteV012),
            typeof(BancoMercantil240SegmentoA),
            typeof(BancoMercantil240SegmentoB),
            typeof(BancoMercantil240SegmentoC),
            typeof(BancoMercantil240SegmentoJ),
            typeof(BancoMercantil240SegmentoJ52),
            typeof(BancoMercantil240SegmentoO),
            typeof(BancoMercantil240SegmentoW),
            typeof(BancoMercantil240SegmentoN1Gps),
            typeof(BancoMercantil240SegmentoN2Darf),
            typeof(BancoMercantil240SegmentoN3DarfSimples),
            typeof(BancoMercantil240SegmentoN4GareSp),
            typeof(BancoMercantil240SegmentoZ),
            typeof(DdaRegistroHeaderLote),
            typeof(DdaDetalheLoteSegmentoG),
            typeof(DdaDetalheLoteSegmentoH),
            typeof(DdaDetalheLoteSegmentoY),
            typeof(DdaRegistroTrailerLote),

        });

        /// <summary>
        /// The first group that matches wins, and the groups are tried in a fixed order: headers,
        /// details, trailers. The lote-header checks read up to index 15. A line shorter than 16
        /// characters that lacks the file-header prefix therefore makes Substring throw
        /// ArgumentOutOfRangeException before the message below is reached.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var headerRecord)) return headerRecord;

            if (ValidaDetalhes(recordString, out var detalheRecord)) return detalheRecord;

            if (ValidaTrailer(recordString, out var trailerRecord)) return trailerRecord;

            // The whole raw line is put into the message, so the record that matched no rule can
            // be found in the file.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// The file header is recognised by a fixed prefix alone. Lote headers are told apart by
        /// the two characters at index 7–8 ("1C" or "1I") plus the three-digit version at 13–15.
        /// Each lote check wants a different pair of values, so their order among themselves does
        /// not change which type is returned.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            //header do arquivo
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoMercantil240HeaderArquivo);
                return true;
            }
            //header de lote v012
            if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(BancoMercantil240HeaderDoLoteV012);
                return true;
            }
            //header de lote dda
            if (SeForHeaderDoLoteDda(recordString))
            {
                type = typeof(DdaRegistroHeaderLote);
                return true;
            }
            //header de lote v040
            if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(BancoMercantil240HeaderDoLoteV040);
                return true;
            }
            //header de lote v046
            if (SeForHeaderDoLoteV046(recordString))
            {
                type = typeof(BancoMercantil240HeaderDoLoteV046);
                return true;
            }
            //header de lote v045
            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BancoMercantil240HeaderDoLoteV045);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Only the eight-character prefix is compared, so any line starting with it is typed as
        /// the file header whatever follows.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("38900000");

        private bool SeForHeaderDoLoteV012(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "012".PadLeft(3, '0');

        /// <summary>
        /// "22".PadLeft(3, '0') yields "022", so this matches version 022 under "1I". In the same
        /// way, the "012", "046" and "045" literals are already three characters long and PadLeft
        /// leaves them unchanged.
        /// </summary>
        private bool SeForHeaderDoLoteDda(string recordString) => recordString.Substring(7, 2) == "1I" && recordString.Substring(13, 3) == "22".PadLeft(3, '0');

        /// <summary>
        /// "40" is padded to "040" before the comparison, so this matches version 040 under "1C".
        /// </summary>
        private bool SeForHeaderDoLoteV040(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "40".PadLeft(3, '0');

        private bool SeForHeaderDoLoteV046(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "046".PadLeft(3, '0');

        private bool SeForHeaderDoLoteV045(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "045".PadLeft(3, '0');

        /// <summary>
        /// Every check here first requires SeForTipoDeRegistroDetalhe and then reads the segment
        /// letter at index 13. J and J52 share the letter J and are split by the two characters at
        /// 17–18, so swapping them has no effect. A Y line counts only with "02" at 17–18. Any
        /// other Y line matches no detail, and no trailer either because index 7 holds "3", so it
        /// ends in the exception.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type)
        {
            //é segmento A
            if (SeforSegmentoA(recordString))
            {
                type = typeof(BancoMercantil240SegmentoA);
                return true;
            }

            //é segmento B
            if (SeForSegmentoB(recordString))
            {
                type = typeof(BancoMercantil240SegmentoB);
                return true;
            }

            //é segmento J
            if (SeForSegmentoJ(recordString))
            {
                type = typeof(BancoMercantil240SegmentoJ);
                return true;
            }

            //é segmento J52
            if (SeForSegmentoJ52(recordString))
            {
                type = typeof(BancoMercantil240SegmentoJ52);
                return true;
            }

            //é segmento G
            if (SeForSegmentoG(recordString))
            {
                type = typeof(DdaDetalheLoteSegmentoG);
                return true;
            }

            //é segmento H
            if (SeForSegmentoH(recordString))
            {
                type = typeof(DdaDetalheLoteSegmentoH);
                return true;
            }

            //é segmento O
            if (SeForSegmentoO(recordString))
            {
                type = typeof(BancoMercantil240SegmentoO);
                return true;
            }

            //é segmento Y2
            if (SeForSegmentoY2(recordString))
            {
                type = typeof(DdaDetalheLoteSegmentoY);
                return true;
            }

            //é segmento W
            if (SeForSegmentoW(recordString))
            {
                type = typeof(BancoMercantil240SegmentoW);
                return true;
            }

            //é segmento z
            if (SeForSegmentoZ(recordString))
            {
                type = typeof(BancoMercantil240SegmentoZ);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeforSegmentoA(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";

        private bool SeForSegmentoB(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";

        /// <summary>
        /// Example: a detail line with "J" at 13 and "52" at 17–18 fails here and is typed as J52
        /// by the next check. With "01" at 17–18 it stays plain J.
        /// </summary>
        private bool SeForSegmentoJ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";

        private bool SeForSegmentoJ52(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";

        private bool SeForSegmentoG(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "G";

        private bool SeForSegmentoH(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "H";

        private bool SeForSegmentoO(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";

        private bool SeForSegmentoW(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";

        private bool SeForSegmentoZ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";

        private bool SeForSegmentoY2(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "02";

        /// <summary>
        /// A detail line must begin with the bank code held in ContaCorrente.CodigoDoBanco and have
        /// "3" at index 7.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// Trailers are told apart by index 7: "5" for a lote trailer and "9" for the file trailer.
        /// The first check that matches sets the returned type.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type recordSelector)
        {
            //é trailer de lote
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector = typeof(BancoMercantil240TrailerDoLote);
                return true;
            }

            //é trailer de lote dda
            if (SeForTrailerDoLoteDda(recordString))
            {
                recordSelector = typeof(DdaRegistroTrailerLote);
                return true;
            }

            //é trailer de arquivo
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector = typeof(BancoMercantil240TrailerDoArquivo);
                return true;
            }

            recordSelector = null;
            return false;
        }

        /// <summary>
        /// The first three characters are compared for equality with the bank code, so this matches
        /// only when that code is exactly three characters long.
        /// </summary>
        private bool SeForTrailerDoLote(string recordString) => recordString.Substring(0, 3) == ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5";

        private bool SeForTrailerDoLoteDda(string recordString) => recordString.Substring(0, 3) == ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5" && recordString.Substring(59, 1).Equals(" ");

        /// <summary>
        /// The substring is a single character, so Contains("9") is the same as equality with "9".
        /// With a null bank code the ?? "" makes StartsWith("") true for every line, and any line
        /// with "9" at index 7 is then taken as the file trailer.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith(ContaCorrente.CodigoDoBanco ?? "") && recordString.Substring(7, 1).Contains("9");

        /// <summary>
        /// Header data and payments are filled independently. Without a file header the account
        /// fields keep whatever new ContaCorrente() gives them, but payments are still read.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            // SingleOrDefault returns null when no file header was parsed. It throws
            // InvalidOperationException when there are two or more.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);

            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// Records are selected by exact runtime type (GetType() ==), so instances of subclasses of
        /// these types are not picked up. Payments are appended in four passes: all A segments
        /// first, then J, then O, then N2 Darf, each pass in file order. Every pass builds the same
        /// TransacaoDePagamento shape from its own segment's fields.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These four queries are deferred LINQ, not lists. Each use, including the Any inside
            // the authentication lookups, enumerates the whole record array again.
            var segmentosAs = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240SegmentoA)).Cast<BancoMercantil240SegmentoA>();
            var segmentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240SegmentoJ)).Cast<BancoMercantil240SegmentoJ>();
            var segmentosNs = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240SegmentoO)).Cast<BancoMercantil240SegmentoO>();
            var segmentosNsDarfs = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240SegmentoN2Darf)).Cast<BancoMercantil240SegmentoN2Darf>();

            // The Z segments are materialised and sorted by ascending sequence number.
            // FirstOrDefault in the loops therefore returns the nearest qualifying Z after a
            // payment rather than any later one.
            var segmentosDeAutenticacao = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240SegmentoZ)).Cast<BancoMercantil240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();

            // This one variable is shared by all four loops. When no lot header matches an item,
            // the item keeps the value set for the one before it, or NaoDefinida if no earlier item
            // set one.
            var formaDePagamento = EnumFormaDePagamento.NaoDefinida;

            foreach (var segmentoA in segmentosAs)
            {
                // A segments take their lote header only from V046 headers with the same
                // CodigoDoLote. The full record array is scanned again for every segment.
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240HeaderDoLoteV046)).Cast<BancoMercantil240HeaderDoLoteV046>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                if (header != null)
                {
                    // Casting a number to an enum does not check it, so a form code with no named
                    // member is kept as an unnamed EnumFormaDePagamento value.
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDePagamento;
                }

                // Only a Z in the same lote with a higher sequence number and no other payment of
                // the same kind in between counts. With none, the authentication is an empty
                // string rather than null.
                var autenticacao = segmentosDeAutenticacao.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !segmentosAs.Any(o => o.CodigoDoLote == segmentoA.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // The due date is filled with the payment date here. ContaFavorecido and
                // NumeroDaConta are two separate objects that carry only the segment's bank code.
                // TipoDeMovimento goes through To<int>() before the enum cast.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido,
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2)

                    ,
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = autenticacao?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // J segments follow the same steps as A but take their header from V040 lote headers.
            foreach (var segmentoJ in segmentosJ)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240HeaderDoLoteV040)).Cast<BancoMercantil240HeaderDoLoteV040>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                if (header != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDePagamento;
                }

                // Example in one lote: J at 2, Z at 3, J at 4, Z at 5. J2 gets Z3, and J4 gets Z5
                // because Z3 is not after 4. With J at 2, J at 3 and Z at 4 instead, J2 gets an
                // empty string because J3 lies between, and J3 gets Z4.
                var autenticacao = segmentosDeAutenticacao.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !segmentosJ.Any(o => o.CodigoDoLote == segmentoJ.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido,
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2)

                    ,
                    FormaDePagamento = formaDePagamento,

                    AutenticacaoDoPagamento = autenticacao?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // O segments, held in segmentosNs, are matched to V012 lote headers. Name, amount and
            // both document numbers come from the O segment's own field names, such as
            // NomeDaConcessionariaOuOrgao and ValorAPagar.
            foreach (var segmentoN in segmentosNs)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240HeaderDoLoteV012)).Cast<BancoMercantil240HeaderDoLoteV012>().FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);

                if (header != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDePagamento;
                }

                var autenticacao = segmentosDeAutenticacao.FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                    && !segmentosNs.Any(o => o.CodigoDoLote == segmentoN.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataDoVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN.NomeDaConcessionariaOuOrgao,
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorAPagar,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2)
                    ,
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = autenticacao?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // N2 Darf segments use the same V012 header lookup as the O pass. The blocking check
            // in the authentication lookup considers only other Darf segments.
            foreach (var segmentoN in segmentosNsDarfs)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240HeaderDoLoteV012)).Cast<BancoMercantil240HeaderDoLoteV012>().FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);

                if (header != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)header.FormaDePagamento;
                }

                var autenticacao = segmentosDeAutenticacao.FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                    && !segmentosNsDarfs.Any(o => o.CodigoDoLote == segmentoN.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN.Contribuinte,
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = autenticacao?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// Picks the file header by exact type from the parsed records.
        /// </summary>
        private static BancoMercantil240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoMercantil240HeaderArquivo)).Cast<BancoMercantil240HeaderArquivo>().SingleOrDefault();

        private static void PreencheHeader(BancoMercantil240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a file header the method returns at once and leaves every account field
            // untouched.
            if (headerDoArquivo == null)
            {
                return;
            }

            // Values are written into the NumeroDaConta and Sacado objects the ContaCorrente
            // already holds. Neither is created here, so both must be non-null by this point.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // As with the payment-form cast, an inscription code with no named enum member is kept
            // without error.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            // The remessa/retorno code goes through To<int>() before it is stored as
            // CodigoDeOrigemDoArquivo.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno.To<int>();
        }
    }
}
