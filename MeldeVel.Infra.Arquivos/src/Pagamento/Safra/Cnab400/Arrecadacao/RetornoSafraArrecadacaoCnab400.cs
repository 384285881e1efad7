/*
 * Reads a fixed-width collection return file with FileHelpers and turns its records into a single
 * ContaCorrente. The engine hands each raw line to RecordSelector, which types it by its first
 * character and, for detail lines, by a two-digit code at zero-based offset 20. The overridden
 * conversion method then receives the parsed objects as one array. It fills the account and
 * company data from the header. It then makes one TransacaoDePagamento per detail record, group by
 * group, and takes the payment form from a TributoEstadualDareSp record that has the same
 * CodigoDeRegistro.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Arrecadacao
{
    /// <summary>
    /// Overrides two hooks of BaseLeitorDeArquivosDeRetorno: building the parsing engine and
    /// converting the parsed records into a ContaCorrente. The class declares no fields of its own,
    /// and every helper below works only on its arguments.
    /// </summary>
    public class RetornoSafraArrecadacaoCnab400 : BaseLeitorDeArquivosDeRetorno
    {

        public RetornoSafraArrecadacaoCnab400()
        {
            // LayoutBancario belongs to the base class and is set once here, when the object is
            // built.
            LayoutBancario = new SafraArrecadacaoCnab400Layout();
        }


        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the nine record classes the engine may build. Every type RecordSelector
            // can return must be in this list, so a new detail type has to be added here as well
            // as in ValidaDetalhes.
            return new MultiRecordEngine(RecordSelector, typeof(SafraArrecadacao400Header), typeof(SafraArrecadacao400TributoEstadualDareSp), typeof(SafraArrecadacao400TributoFederal), typeof(SafraArrecadacao400TributoMunicipal), typeof(SafraArrecadacao400Fgts), typeof(SafraArrecadacao400Concessionarias), typeof(SafraArrecadacao400GareIcmsImportacao), typeof(SafraArrecadacao400Trailler), typeof(SafraArrecadacao400TributoFederalDarfNormal));
        }

        /// <summary>
        /// FileHelpers calls this once per line. It checks for a header first, then the detail
        /// codes, then a trailer, and returns the first type that matches. For example, a line
        /// starting with "9" fails the header test and every detail test, because each detail test
        /// needs a leading "1", so it ends up as a SafraArrecadacao400Trailler.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {

            if (ValidaHeaders(recordString, out var headerDoArquivo)) return headerDoArquivo;
            if (ValidaDetalhes(recordString, out var detalheDoArquivo)) return detalheDoArquivo;
            if (ValidaTrailer(recordString, out var trailerDoArquivo)) return trailerDoArquivo;
            // Returning null would make FileHelpers skip the line. Throwing here stops the whole
            // read instead, and the message carries the raw line that could not be typed.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Maps the two-digit code at offset 20 to a record class: 07 DareSp, 06 TributoFederal, 10
        /// TributoMunicipal, 08 Fgts, 99 Concessionarias, 09 GareIcmsImportacao and 02
        /// TributoFederalDarfNormal. The codes are all different, so the order of the checks
        /// changes only how many comparisons run, not which type is chosen.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforTributoEstadualDareSp(recordString))
            {
                type1 = typeof(SafraArrecadacao400TributoEstadualDareSp);
                return true;
            }
            if (SeForTributoFederal(recordString))
            {
                type1 = typeof(SafraArrecadacao400TributoFederal);
                return true;
            }
            if (SeForTributoMunicipal(recordString))
            {
                type1 = typeof(SafraArrecadacao400TributoMunicipal);
                return true;
            }
            if (SeForFgts(recordString))
            {
                type1 = typeof(SafraArrecadacao400Fgts);
                return true;
            }
            if (SeForConcessionarias(recordString))
            {
                type1 = typeof(SafraArrecadacao400Concessionarias);
                return true;
            }
            if (SeForGareIcmsImportacao(recordString))
            {
                type1 = typeof(SafraArrecadacao400GareIcmsImportacao);
                return true;
            }
            if (SeForDarfNormal(recordString))
            {
                type1 = typeof(SafraArrecadacao400TributoFederalDarfNormal);
                return true;
            }
            // A detail line with a code not in the list, such as "05", gets here. ValidaTrailer
            // then rejects it too, because it starts with "1", so RecordSelector throws.
            type1 = null;
            return false;
        }

        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(SafraArrecadacao400Trailler);
                return true;
            }
            recordSelector1 = null;
            return false;
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(SafraArrecadacao400Header);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// Only the first character is tested, so any line starting with "0" is treated as a header
        /// whatever its length.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0");

        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("9");
        
        /// <summary>
        /// The &amp;&amp; short-circuits, so Substring runs only on lines starting with "1". For
        /// such a line, Substring(20,2) reads the 21st and 22nd characters; a line of "1", 19 other
        /// characters and then "07" is a DARE-SP detail. A "1" line shorter than 22 characters
        /// throws ArgumentOutOfRangeException before the layout message can be built.
        /// </summary>
        private static bool SeforTributoEstadualDareSp(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (7).ToString("00");
        
        /// <summary>
        /// (6).ToString("00") gives "06". The zero padding makes single-digit codes match their
        /// two-character field.
        /// </summary>
        private static bool SeForTributoFederal(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (6).ToString("00");
        
        /// <summary>
        /// (10).ToString("00") gives "10"; a two-digit number is left as it is by the format.
        /// </summary>
        private static bool SeForTributoMunicipal(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (10).ToString("00");
        
        private static bool SeForFgts(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (8).ToString("00");
        
        /// <summary>
        /// Code 99 marks concessionaire payments, the only code here outside the 02–10 range.
        /// </summary>
        private static bool SeForConcessionarias(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (99).ToString("00");
        
        private static bool SeForGareIcmsImportacao(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (9).ToString("00");
        
        /// <summary>
        /// (2).ToString("00") gives "02", the code for the DARF normal layout.
        /// </summary>
        private static bool SeForDarfNormal(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) &&
            recordString.Substring(20,2) == (2).ToString("00");

        /// <summary>
        /// This is the prefix test shared by every detail check.
        /// </summary>
        private static bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith("1");

        /// <summary>
        /// The header is read before the payments. If there is no header, the account fields are
        /// left as the new ContaCorrente has them, but the payments are still filled.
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
        /// Each call appends only its own record type, so ListaDePagamentos is grouped by type in
        /// this call order rather than in file order. A DARE-SP line that comes after an FGTS line
        /// in the file still appears before it in the list.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            PreencheDareSp(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheTributoFederal(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheTributoMunicipal(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheFgts(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheConcessionarias(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheGareIcmsImportacao(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheDarfNormal(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            
        }

        /// <summary>
        /// Maps DARF normal records. This is the only group that fills revenue code, assessment
        /// period, fine and interest, and it has no barcode.
        /// </summary>
        private void PreencheDarfNormal(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // The filter compares exact runtime types rather than using "is", so a record is
            // picked up only by the method for its own class, even if the record classes share a
            // base.
            var darfNormaisDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoFederalDarfNormal))
                .Cast<SafraArrecadacao400TributoFederalDarfNormal>();


            // formaDePagamento is declared before the loop and starts at the enum default. It is
            // replaced only when a matching DARE-SP record is found, so an item without a match
            // gets whatever value was last assigned earlier in this loop.
            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var darfNormal in darfNormaisDoRetorno)
            {
                // The whole record array is scanned again for every DARF item, so the cost grows
                // with the number of items times the number of records.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == darfNormal.CodigoDeRegistro);

                if (registroDare != null)
                {
                    // This is a plain numeric cast to the enum with no range check. A
                    // TipoDePagamento with no named enum member is stored unchanged.
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                
                // ValorDoPagamento and ValorRealDaEfetivacaoDoPagamento both take
                // ValorTotalDePagamento. PeriodoDeApuracao goes to DataReferencia and ValorJuros
                // to ValorDaMora. A null NumeroDeControleSafra becomes an empty authentication
                // string.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                      DataDePagamento = darfNormal.DataDePagamento,
                      Cedente = new EntidadeBancaria{ Nome = darfNormal.NomeOuRazaoSocialDoContribuinte },
                      SeuNumero = darfNormal.NumeroControleCliente, 
                      ValorDoPagamento = darfNormal.ValorTotalDePagamento,
                      OcorrenciasDeRetorno = darfNormal.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                      FormaDePagamento = formaDePagamento, 
                      CodigoDaReceita = darfNormal.CodigoReceita,
                      DataDeVencimento = darfNormal.DataDeVencimento,
                      ValorDaMulta = darfNormal.ValorMulta, 
                      DataReferencia = darfNormal.PeriodoDeApuracao, 
                      ValorDaMora = darfNormal.ValorJuros,
                      ValorRealDaEfetivacaoDoPagamento = darfNormal.ValorTotalDePagamento, 
                      AutenticacaoDoPagamento = darfNormal.NumeroDeControleSafra ?? "",
                      Observacoes = darfNormal.MensagemOcorrencia
                });

            }
        }

        /// <summary>
        /// Maps GARE ICMS import records. It carries the barcode but, unlike Concessionarias and
        /// DARF, no due date, and it uses the same DARE-SP lookup for the payment form.
        /// </summary>
        private static void PreencheGareIcmsImportacao(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var gareIcmsDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400GareIcmsImportacao))
                .Cast<SafraArrecadacao400GareIcmsImportacao>();


            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var gareIcmsImportacao in gareIcmsDoRetorno)
            {
                // Looks for the first DARE-SP record whose CodigoDeRegistro equals this GARE
                // record's; if none is found, the carried-over formaDePagamento is used.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == gareIcmsImportacao.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = gareIcmsImportacao.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = gareIcmsImportacao.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = gareIcmsImportacao.NumeroControleCliente, 
                    ValorDoPagamento = gareIcmsImportacao.ValorTotalDePagamento,
                    OcorrenciasDeRetorno = gareIcmsImportacao.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento, 
                    CodigoDeBarras = gareIcmsImportacao.CodigoDeBarras,
                    AutenticacaoDoPagamento = gareIcmsImportacao.NumeroDeControleSafra ?? "",
                    Observacoes = gareIcmsImportacao.MensagemOcorrencia
                });
            }
        }

        /// <summary>
        /// Maps concessionaire records. Besides DARF, this is the only group that copies
        /// DataDeVencimento into the transaction.
        /// </summary>
        private static void PreencheConcessionarias(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var concessionariasDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400Concessionarias))
                .Cast<SafraArrecadacao400Concessionarias>();


            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var concessionarias in concessionariasDoRetorno)
            {
                // Uses the same linear DARE-SP search by CodigoDeRegistro as the other groups,
                // repeated for each item.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == concessionarias.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = concessionarias.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = concessionarias.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = concessionarias.NumeroControleCliente, 
                    ValorDoPagamento = concessionarias.ValorTotalDePagamento,
                    OcorrenciasDeRetorno = concessionarias.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento, 
                    CodigoDeBarras = concessionarias.CodigoDeBarras,
                    DataDeVencimento = concessionarias.DataDeVencimento,
                    AutenticacaoDoPagamento = concessionarias.NumeroDeControleSafra ?? "",
                    Observacoes = concessionarias.MensagemOcorrencia
                });
                
            }
        }

        /// <summary>
        /// Maps FGTS records. It is the only group that fills IdentificadorFgts, taken from the
        /// record's IdentificadorDoContribuinte.
        /// </summary>
        private static void PreencheFgts(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var fgtsDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400Fgts))
                .Cast<SafraArrecadacao400Fgts>();


            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var fgts in fgtsDoRetorno)
            {
                // Uses the same DARE-SP lookup as the other groups; a match sets formaDePagamento
                // for this item and any later items in this loop.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == fgts.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = fgts.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = fgts.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = fgts.NumeroControleCliente, 
                    ValorDoPagamento = fgts.ValorTotalDePagamento, 
                    OcorrenciasDeRetorno = fgts.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento, 
                    CodigoDeBarras = fgts.CodigoDeBarras,
                    IdentificadorFgts = fgts.IdentificadorDoContribuinte,
                    AutenticacaoDoPagamento = fgts.NumeroDeControleSafra ?? "",
                    Observacoes = fgts.MensagemOcorrencia
                });
            }
        }

        /// <summary>
        /// Maps municipal tax records with barcode, amount, occurrence codes and the bank's control
        /// number.
        /// </summary>
        private static void PreencheTributoMunicipal(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var tributosMunicipaisDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoMunicipal))
                .Cast<SafraArrecadacao400TributoMunicipal>();


            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var tributoMunicipal in tributosMunicipaisDoRetorno)
            {
                // Uses the same DARE-SP search by CodigoDeRegistro; if there is no match, the
                // previous or default payment form is kept.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == tributoMunicipal.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = tributoMunicipal.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = tributoMunicipal.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = tributoMunicipal.NumeroControleCliente, 
                    ValorDoPagamento = tributoMunicipal.ValorTotalDePagamento,
                    OcorrenciasDeRetorno = tributoMunicipal.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    CodigoDeBarras = tributoMunicipal.CodigoDeBarras,
                    AutenticacaoDoPagamento = tributoMunicipal.NumeroDeControleSafra ?? "",
                    Observacoes = tributoMunicipal.MensagemOcorrencia
                });
            }
        }

        /// <summary>
        /// Maps federal tax records, code 06. These are kept apart from DARF normal, code 02, which
        /// fills different fields.
        /// </summary>
        private static void PreencheTributoFederal(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var tributosFederaisDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoFederal))
                .Cast<SafraArrecadacao400TributoFederal>();


            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var tributoFederal in tributosFederaisDoRetorno)
            {
                // Uses the same DARE-SP search by CodigoDeRegistro; the whole array is scanned
                // again for each federal item.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == tributoFederal.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = tributoFederal.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = tributoFederal.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = tributoFederal.NumeroControleCliente,
                    ValorDoPagamento = tributoFederal.ValorTotalDePagamento,
                    OcorrenciasDeRetorno = tributoFederal.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    CodigoDeBarras = tributoFederal.CodigoDeBarras,
                    AutenticacaoDoPagamento = tributoFederal.NumeroDeControleSafra ?? "",
                    Observacoes = tributoFederal.MensagemOcorrencia
                });
            }
        }

        /// <summary>
        /// Maps DARE-SP records. These are also the records every other group searches to find its
        /// payment form.
        /// </summary>
        private static void PreencheDareSp(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var tributosDaresDoRetorno =  listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                .Cast<SafraArrecadacao400TributoEstadualDareSp>();
            

            var formaDePagamento = default(EnumFormaDePagamento);
            foreach (var tributoEstadualDareSp in tributosDaresDoRetorno)
            {
               
                // The record being mapped is itself in the array, so this search never comes back
                // empty. It returns this record or an earlier DARE-SP record with the same
                // CodigoDeRegistro, whose TipoDePagamento then wins.
                var registroDare = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(SafraArrecadacao400TributoEstadualDareSp))
                    .Cast<SafraArrecadacao400TributoEstadualDareSp>()
                    .FirstOrDefault(x => x.CodigoDeRegistro == tributoEstadualDareSp.CodigoDeRegistro);

                if (registroDare != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) registroDare.TipoDePagamento;
                }
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDePagamento = tributoEstadualDareSp.DataDePagamento,
                    Cedente = new EntidadeBancaria{ Nome = tributoEstadualDareSp.NomeOuRazaoSocialDoContribuinte },
                    SeuNumero = tributoEstadualDareSp.NumeroControleCliente, 
                    ValorDoPagamento = tributoEstadualDareSp.ValorTotalDePagamento, 
                    OcorrenciasDeRetorno = tributoEstadualDareSp.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento, 
                    CodigoDeBarras = tributoEstadualDareSp.CodigoDeBarras,
                    AutenticacaoDoPagamento = tributoEstadualDareSp.NumeroDeControleSafra ?? "",
                    Observacoes = tributoEstadualDareSp.MensagemOcorrencia
                });
            }
        }

        /// <summary>
        /// Takes the first record whose exact type is the header; any later header lines are
        /// ignored. The object found is then passed through the To&lt;&gt; extension.
        /// </summary>
        private static SafraArrecadacao400Header BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var headerDoArquivo = listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(c => c.GetType() == typeof(SafraArrecadacao400Header))
                .To<SafraArrecadacao400Header>();
            return headerDoArquivo;
        }

        private static void PreencheHeader(SafraArrecadacao400Header headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A missing header leaves the account, agency and company fields untouched, and no
            // exception is thrown.
            if (headerDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The header's numeric TipoDeInscricao is cast straight to the enum, with no check on
            // its range.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricao;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDeInscricao;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            // All four agency and account parts are cut from the one AgenciaEContaDaEmpresa field
            // by the fixed offsets in the Obter helpers below.
            contaCorrente.NumeroDaConta.NumeroDaAgencia = ObterAgencia(headerDoArquivo.AgenciaEContaDaEmpresa); 
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = ObterDigitoAgencia(headerDoArquivo.AgenciaEContaDaEmpresa);
            contaCorrente.NumeroDaConta.NumeroDaConta = ObterConta(headerDoArquivo.AgenciaEContaDaEmpresa);
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = ObterDigitoConta(headerDoArquivo.AgenciaEContaDaEmpresa);
            // NumeroDoConvenio is filled from the header's IdentificacaoSafra field.
            contaCorrente.NumeroDoConvenio = headerDoArquivo.IdentificacaoSafra;
        }

        /// <summary>
        /// Symbols are removed first, and then fixed positions are sliced. For "12345123456789",
        /// the agency is "1234", the agency digit "5", the account "12345678" and the account digit
        /// "9". Spaces are removed only after slicing, so spaces left by RemovaSimbolos still count
        /// toward the offsets.
        /// </summary>
        private static string ObterAgencia(string agenciaEConta)=> agenciaEConta.RemovaSimbolos().Substring(0, 4).RemovaEspacos();

        private static string ObterDigitoAgencia(string agenciaEConta)=> agenciaEConta.RemovaSimbolos().Substring(4, 1).RemovaEspacos();

        /// <summary>
        /// This takes eight characters starting at offset 5, right after the agency and its digit.
        /// </summary>
        private static string ObterConta(string agenciaEConta)=> agenciaEConta.RemovaSimbolos().Substring(5, 8).RemovaEspacos();
        
        /// <summary>
        /// Offset 13 is the last position read, so the cleaned string must have at least 14
        /// characters, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private static string ObterDigitoConta(string agenciaEConta)=> agenciaEConta.RemovaSimbolos().Substring(13, 1).RemovaEspacos();
    }
}
