/*
 * Reads a bank payment return file in a 240-character Pix layout with a FileHelpers
 * MultiRecordEngine and builds a ContaCorrente holding one TransacaoDePagamento for each A, J, O,
 * N1 or N2 detail. RecordSelector sorts every line by its first three characters, its record-type
 * character at index 7 and its segment letter at index 13, and throws on any line it cannot place.
 * ConvertaListaDeRegistrosEmContaCorrente gets the parsed records as one object array. It copies
 * the file header into the account, then goes through each lote header and converts that lote's
 * details, looking up the matching B and Z segments by lote and sequence number. The conversion
 * methods only read the array and append to the account's payment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240
{
    /// <summary>
    /// Overrides two hooks of BaseLeitorDeArquivosDeRetorno: building the parsing engine and
    /// turning the parsed records into an account. The line classifier is a private method passed
    /// to the engine as its selector.
    /// </summary>
    public class RetornoBancoDoBrasilPag240Pix : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoDoBrasilPag240Pix()
        { 
            LayoutBancario = new PelnoLorPag240PixLayout();
        }
        /// <summary>
        /// The selector below may only return types in this list. Adding a segment means
        /// registering its type here and also adding its test to RecordSelector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(this.RecordSelector,
                typeof (PelnoLorPag240PixHeaderArquivo), typeof (PelnoLorPag240PixTrailerDeArquivo),
                typeof (PelnoLorPag240PixHeaderLote), typeof (PelnoLorPag240PixTrailerDeLote),
                typeof (PelnoLorPag240PixSegmentoA), typeof (PelnoLorPag240PixSegmentoBRetorno), typeof (PelnoLorPag240PixSegmentoC),
                typeof (PelnoLorPag240PixSegmentoJ), typeof (PelnoLorPag240PixSegmentoJ52),
                typeof (PelnoLorPag240PixSegmentoN1), typeof (PelnoLorPag240PixSegmentoN2),
                typeof (PelnoLorPag240PixSegmentoN3), typeof (PelnoLorPag240PixSegmentoN4),typeof (PelnoLorPag240PixSegmentoN5), typeof (PelnoLorPag240PixSegmentoN6), typeof (PelnoLorPag240PixSegmentoN7), typeof (PelnoLorPag240PixSegmentoN8), typeof (PelnoLorPag240PixSegmentoO)
                , typeof(PelnoLorPag240PixSegmentoW1)
                , typeof(PelnoLorPag240PixSegmentoZ)
                );
            return engine;
        }
        
        /// <summary>
        /// Payments are grouped by segment kind within each lote: first all A, then J, O, N1 and
        /// N2, so the list does not follow line order. For example, a lote whose lines are J then A
        /// yields the A payment first.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            
            // SingleOrDefault returns null when there is no file header, and PreencheHeader then
            // leaves the account's header fields as a new ContaCorrente has them. Two file headers
            // make it throw InvalidOperationException.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);

            // Details are only fetched per lote header, so a file with no lote headers adds no
            // payments at all.
            var headerDoLote = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var header in headerDoLote)
            {
                // B and Z segments are never converted on their own; they are read as companions
                // while converting A and the other details.
                var listaDeRegistrosA = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoA(listaDeRegistrosDoArquivoDeRetorno, header.LoteDeServico);
                DetalhesDeRegistroA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosA, contaCorrente);

                // J, O, N1 and N2 details all take their authentication from a Z segment looked up
                // by the detail's own lote and sequence number.
                var listaDeRegistrosJ = PelnoLorPag240PixListaDetalhe.ObterDetalheSegmentoJ(listaDeRegistrosDoArquivoDeRetorno, header.LoteDeServico);
                DetalhesDeRegistroJ(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosJ, contaCorrente);

                var listaDeRegistrosO = PelnoLorPag240PixListaDetalhe.ObterDetalheSegmentoO(listaDeRegistrosDoArquivoDeRetorno, header.LoteDeServico);
                DetalhesDeRegistroO(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosO, contaCorrente);
                
                var listaDeRegistrosN1 = PelnoLorPag240PixListaDetalhe.ObterDetalheSegmentoN1(listaDeRegistrosDoArquivoDeRetorno, header.LoteDeServico);
                DetalhesDeRegistroN1(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosN1, contaCorrente);
                
                var listaDeRegistrosN2 = PelnoLorPag240PixListaDetalhe.ObterDetalheSegmentoN2(listaDeRegistrosDoArquivoDeRetorno, header.LoteDeServico);
                DetalhesDeRegistroN2(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosN2, contaCorrente);
            }

            // The account is returned even when no lote produced a payment.
            return contaCorrente;
        }

        /// <summary>
        /// Turns each N1 detail into a Tributos payment. Unlike the other tribute segments, it sets
        /// no DataDeVencimento, and its document number loses leading zeros: "000123" becomes "123"
        /// and "0000" becomes empty.
        /// </summary>
        private void DetalhesDeRegistroN1(object[] listaDeRegistrosDoArquivoDeRetorno, List<PelnoLorPag240PixSegmentoN1> listaDeRegitrosN1, ContaCorrente contaCorrente)
        {
            foreach (var detalheSegmentoN1 in listaDeRegitrosN1)
            {
                // The Z lookup may return null; the ?? "" fallbacks below then leave
                // authentication and protocol empty instead of failing. Both fields get the same Z
                // value.
                var segmentoZ = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, detalheSegmentoN1.LoteDeServico, detalheSegmentoN1.NumeroSequencialDoRegistroNoLote);
                
                // The enum casts accept any integer, including values with no named member, so an
                // unknown movement code passes through without an error.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)detalheSegmentoN1.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(detalheSegmentoN1.CodigoDaInstrucaoDeMovimento),
                    Cedente = new Bancos.EntidadeBancaria{Nome = detalheSegmentoN1.NomeDoContribuinte ?? ""},
                    ValorDoPagamento = detalheSegmentoN1.ValorDoTotalDoPagamento,
                    DataDePagamento = detalheSegmentoN1.DataDoPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    OcorrenciasDeRetorno = detalheSegmentoN1.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                    NossoNumero = "",
                    SeuNumero = detalheSegmentoN1.NumeroDoDocumentoEmpresa?.TrimStart('0') ?? "",
                });
            }
        }
        /// <summary>
        /// J details become Fornecedores payments. TipoDeMovimento goes through To&lt;int&gt;()
        /// before the enum cast, while the other segments cast it directly.
        /// </summary>
        private static void DetalhesDeRegistroJ(object[] listaDeRegistrosDoArquivoDeRetorno, List<PelnoLorPag240PixSegmentoJ> listaDeRegitrosJ, ContaCorrente contaCorrente)
        {
            foreach (var detalheSegmentoJ in listaDeRegitrosJ)
            {
                var segmentoZ = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, detalheSegmentoJ.LoteDeServico, detalheSegmentoJ.NumeroSequencialDoRegistroNoLote);
                
                // SeuNumero keeps its leading zeros here, unlike in the N1 conversion.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) detalheSegmentoJ.TipoDeMovimento.To<int>(),
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico) Convert.ToInt32(detalheSegmentoJ.CodigoDaInstrucaoParaMovimento),
                    Cedente = new Bancos.EntidadeBancaria {Nome = detalheSegmentoJ.NomeDoCedente ?? ""},
                    DataDeVencimento = detalheSegmentoJ.DataDoVencimento,
                    ValorDoPagamento = detalheSegmentoJ.ValorDoPagamento,
                    DataDePagamento = detalheSegmentoJ.DataDoPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    OcorrenciasDeRetorno = detalheSegmentoJ.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                    NossoNumero = "",
                    SeuNumero = detalheSegmentoJ.NumeroDoDocumentoEmpresa ?? "",
                });
            }
        }
        /// <summary>
        /// O details become Tributos payments named after NomeDaConcessionariaOuOrgaoPublico, with
        /// due date, amount and payment date taken straight from the segment.
        /// </summary>
        private static void DetalhesDeRegistroO(object[] listaDeRegistrosDoArquivoDeRetorno, List<PelnoLorPag240PixSegmentoO> listaDeRegitrosO, ContaCorrente contaCorrente)
        {
            foreach (var detalheSegmentoO in listaDeRegitrosO)
            {
                var segmentoZ = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, detalheSegmentoO.LoteDeServico, detalheSegmentoO.NumeroSequencialDoRegistroNoLote);
                
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) detalheSegmentoO.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico) Convert.ToInt32(detalheSegmentoO.CodigoDaInstrucaoDeMovimento),
                    Cedente = new Bancos.EntidadeBancaria {Nome = detalheSegmentoO.NomeDaConcessionariaOuOrgaoPublico ?? ""},
                    DataDeVencimento = detalheSegmentoO.DataDoVencimento,
                    ValorDoPagamento = detalheSegmentoO.ValorDoPagamento,
                    DataDePagamento = detalheSegmentoO.DataDoPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    OcorrenciasDeRetorno = detalheSegmentoO.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                    NossoNumero = "",
                    SeuNumero = detalheSegmentoO.NumeroDoDocumentoEmpresa ?? "",
                });
            }
        }
        /// <summary>
        /// N2 details become Tributos payments. These are lines with code "16" or "18" at index
        /// 132. Unlike N1, they carry DataDeVencimento and keep SeuNumero exactly as read.
        /// </summary>
        private static void DetalhesDeRegistroN2(object[] listaDeRegistrosDoArquivoDeRetorno, List<PelnoLorPag240PixSegmentoN2> listaDeRegitrosN2, ContaCorrente contaCorrente)
        {
            foreach (var detalheSegmentoN2 in listaDeRegitrosN2)
            {
                var segmentoZ = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, detalheSegmentoN2.LoteDeServico, detalheSegmentoN2.NumeroSequencialDoRegistroNoLote);
                
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)detalheSegmentoN2.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(detalheSegmentoN2.CodigoDaInstrucaoDeMovimento),
                    Cedente = new Bancos.EntidadeBancaria{Nome = detalheSegmentoN2.NomeDoContribuinte ?? ""},
                    DataDeVencimento = detalheSegmentoN2.DataDeVencimento,
                    ValorDoPagamento = detalheSegmentoN2.ValorDoTotalDoPagamento,
                    DataDePagamento = detalheSegmentoN2.DataDoPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    OcorrenciasDeRetorno = detalheSegmentoN2.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                    NossoNumero = "",
                    SeuNumero = detalheSegmentoN2.NumeroDoDocumentoEmpresa ?? "",
                });
            }
        }
        
        /// <summary>
        /// Compares the exact runtime type, so an instance of a subclass would not match. ToList
        /// fixes the result before the caller loops over it.
        /// </summary>
        private static IEnumerable<PelnoLorPag240PixHeaderLote> ObterRegistroDeLoteDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof (PelnoLorPag240PixHeaderLote)).Cast<PelnoLorPag240PixHeaderLote>().ToList();
        }
        /// <summary>
        /// Uses the same exact-type match as the lote headers but expects at most one record.
        /// </summary>
        private static PelnoLorPag240PixHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof (PelnoLorPag240PixHeaderArquivo)).Cast<PelnoLorPag240PixHeaderArquivo>().SingleOrDefault();
        }
        /// <summary>
        /// Writes into NumeroDaConta and Sacado without creating them, so both must already exist
        /// on a new ContaCorrente.
        /// </summary>
        private static void PreencheHeader(PelnoLorPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A file without a header still converts; only these account fields stay unfilled.
            if (headerDoArquivo == null) return;
            
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // This is a plain enum cast, so an inscription code with no named member is kept as an
            // unnamed value.
            contaCorrente.Sacado.TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDeInscricaoDaEmpresa;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.NumeroConvenio;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.NumeroDaContaCorrente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.AgenciaMantenedoraDaConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoVerificadorConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoVerificadorDaAgencia;
            // The remessa/retorno code from the header is kept on the account as its origin code.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }
        /// <summary>
        /// Combines each A detail with its B segment and its Z segment. From B it takes the payee's
        /// inscription type, the due date, and the mora, multa, abatimento, documento and desconto
        /// amounts. From Z it takes the authentication.
        /// </summary>
        private void DetalhesDeRegistroA(object[] listaDeRegistrosDoArquivoDeRetorno, List<PelnoLorPag240PixSegmentoA> listaDeRegistrosA, ContaCorrente contaCorrente)
        {
            foreach (var registro in listaDeRegistrosA)
            {
                // segmentoB is dereferenced below without a null check, so every A detail needs a
                // B segment that this lookup finds.
                var segmentoB = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoB(listaDeRegistrosDoArquivoDeRetorno, registro.LoteDeServico, registro.NumeroSequencialDoRegistroNoLote);
                var segmentoZ = PelnoLorPag240PixListaDetalhe.BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, registro.LoteDeServico, registro.NumeroSequencialDoRegistroNoLote);
                // The B due date arrives as text. When the converted value equals
                // DateTime.MinValue, the payment date is used as the due date instead.
                var dataDeVencimento = segmentoB.DataDoVencimento.ConverteStringParaData();

                // A payments fill NumeroDaConta and NomeDoFavorecido from the detail. Unlike the
                // other conversions, they set neither TipoDePagamento nor NossoNumero.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico) segmentoB.TipoDeInscricaoDoFavorecido
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        NumeroDaConta = registro.NumeroDaContaCorrente,
                        CodigoDoBanco = registro.CodigoDoBanco,
                        NumeroDaAgencia = registro.AgenciaMantenedoraDaConta,
                        DigitoVerificadorDaAgencia = registro.DigitoVerificadorDaAgencia,
                        DigitoVerificadorDaConta = registro.DigitoVerificadorDaConta
                    },
                    DataDePagamento = registro.DataDoPagamento,
                    DataDeVencimento = (dataDeVencimento == DateTime.MinValue) ? registro.DataDoPagamento : dataDeVencimento,
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico) registro.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico) Convert.ToInt32(registro.CodigoDaInstrucaoParaMovimento),
                    ValorDaMora = segmentoB.ValorDaMora.ConvertTo2Decimal(),
                    ValorDaMulta = segmentoB.ValorDaMulta.ConvertTo2Decimal(),
                    ValorDoPagamento = registro.ValorDoPagamento,
                    ValorDoAbatimento = segmentoB.ValorDoAbatimento.ConvertTo2Decimal(),
                    ValorDoDocumento = segmentoB.ValorDoDocumento.ConvertTo2Decimal(),
                    ValorDoDesconto = segmentoB.ValorDoDesconto.ConvertTo2Decimal(),
                    NomeDoFavorecido = registro.NomeDoFavorecido,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? "",
                    OcorrenciasDeRetorno = registro.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    SeuNumero = registro.NumeroDoDocumentoDoCliente ?? ""
                });

            }
        }

        /// <summary>
        /// The engine calls this for each line. Headers are tested first, then details, then
        /// trailers, and the first match wins. It never returns null: an unrecognised line stops
        /// the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if ( ValidaHeaders(recordString, out var type1)) return type1;
            if (ValidaDetalhes(recordString, out var type11)) return type11;
            if (ValidaTrailes(recordString, out var recordSelector1)) return recordSelector1;

            // Example: a line with "001" at 0–2, "3" at index 7 and segment "N", but "19" at index
            // 132, fails both N tests and is no trailer, so it ends here.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }
        /// <summary>
        /// Only reached after the header and detail tests fail, so a lote trailer is recognised
        /// just by "001" at 0–2 and "5" at index 7.
        /// </summary>
        private static bool ValidaTrailes(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof (PelnoLorPag240PixTrailerDeLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof (PelnoLorPag240PixTrailerDeArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }
        
        /// <summary>
        /// The prefix requires "001" in characters 0–2, "9999" in characters 3–6 and type "9" at
        /// index 7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("00199999");
        /// <summary>
        /// Checks characters 0–2 for "001" and the record-type character at index 7 for "5".
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(0, 3) == "001" && recordString.Substring(7, 1) == "5";
        
        /// <summary>
        /// Tests run in this order and stop at the first match. Every test first requires "001" and
        /// record type "3", so only detail lines can match here.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoA(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoBRetorno);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoJ);
                return true;
            }

            // J and J52 share the segment letter J and are told apart by characters 17–18: "52"
            // means J52, and anything else means a plain J.
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(PelnoLorPag240PixSegmentoJ52);
                return true;
            }
                
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoO);
                return true;
            }

            // The N line is split into N1 or N2 by the two characters at index 132. Any other N
            // code matches neither test.
            if (SeForSegmentoN1(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoN1);
                return true;
            }

            if (SeForSegmentoN2(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoN2);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoZ);
                return true;
            }
            
            // W lines are recognised here so they do not fall through to the exception, even
            // though the conversion does not read them.
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof (PelnoLorPag240PixSegmentoW1);
                return true;
            }
            // A false result sends RecordSelector on to the trailer tests.
            type1 = null;
            return false;
        }
        /// <summary>
        /// Needs a line of at least 134 characters, with "17" at index 132. Contains on a
        /// two-character slice acts as equality for a two-character code.
        /// </summary>
        private static bool SeForSegmentoN1(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132,2).Contains("17");

        /// <summary>
        /// Z segments hold the authentication or protocol text that the conversions attach to the
        /// detail with the same lote and sequence.
        /// </summary>
        private static bool SeForSegmentoZ(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";
        private static bool SeForSegmentoB(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "B";
        private static bool SeForSegmentoA(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        /// <summary>
        /// Characters 17–18 are read for every J line, so a J line must be at least 19 characters
        /// long.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        private static bool SeForSegmentoJ52(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13,1) == "J" && recordString.Substring(17,2) == "52";
        private static bool SeForSegmentoO(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";
        private static bool SeForSegmentoW(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "W";
        /// <summary>
        /// The code at index 132 must be "16" or "18"; this test runs only after the N1 test has
        /// rejected the line.
        /// </summary>
        private static bool SeForSegmentoN2(string recordString) => SeForBancoBancoDoBrasilTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && (recordString.Substring(132, 2).Contains("16") || recordString.Substring(132, 2).Contains("18"));
        /// <summary>
        /// This is the common prefix for every detail: "001" in characters 0–2 and record type "3"
        /// at index 7.
        /// </summary>
        private static bool SeForBancoBancoDoBrasilTipoRegistro(string recordString) => recordString.Substring(0, 3) == "001" && recordString.Substring(7, 1) == "3";
        /// <summary>
        /// Runs first in RecordSelector, so a line that passes a header test is never checked as a
        /// detail or trailer.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (PelnoLorPag240PixHeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof (PelnoLorPag240PixHeaderLote);
                return true;
            }

            type = null;
            return false;
        }
        /// <summary>
        /// Checks only characters 7–8 for "1C" and ignores the bank code. As the first Substring
        /// call reached in RecordSelector, it throws ArgumentOutOfRangeException for any line
        /// shorter than 9 characters, before the descriptive exception can be reached.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1C";
        /// <summary>
        /// StartsWith does not throw on short lines. The prefix needs "001" in characters 0–2,
        /// "0000" in characters 3–6 and type "0" at index 7.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("00100000");
    }
}
