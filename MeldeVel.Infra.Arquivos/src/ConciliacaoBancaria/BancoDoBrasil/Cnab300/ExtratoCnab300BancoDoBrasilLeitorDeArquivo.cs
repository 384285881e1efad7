/*
 * Reads a Banco do Brasil Cnab 300 statement file into an ExtratoArquivo, plugging into the base
 * reader through two overrides. CrieEngineDeGeracaoDoArquivo builds a FileHelpers
 * MultiRecordEngine whose selector picks a record class for each line from its first two
 * characters: 00 is a header, 99 a trailer and 01 an entry. The base class then hands the parsed
 * records to ConvertaListaDeRegistrosEmExtratoArquivo, which copies header data onto the inherited
 * ExtratoArquivo and adds one ExtratoTransacao per entry record. Trailer records are parsed but
 * not read here.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300
{
    public class ExtratoCnab300BancoDoBrasilLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab300BancoDoBrasilLeitorDeArquivo()
        {
            // The layout is set in the constructor so LayoutBancario is ready before any reading;
            // PreencheListaDeExtrato later casts it to ILayoutDeExtrato.
            LayoutBancario = new ExtratoCnab300BancoDoBrasilLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type the selector can return has to be in this array, or the engine cannot
            // build that record.
            System.Type[] arrayTypes = { typeof(ExtratoCnab300BbHeader), typeof(ExtratoCnab300BbRegistroExtrato), typeof(ExtratoCnab300BbTrailer) };

            return new MultiRecordEngine(RecordSelector, arrayTypes);
        }
        /// <summary>
        /// The engine calls this once per line. The three prefixes differ, so at most one test
        /// matches; for example a line starting with "01" fails both the header and trailer tests
        /// and becomes ExtratoCnab300BbRegistroExtrato.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if(ValidaHeadersTrailers(recordString, out var type))
            {
                return type;
            } 

            if(ValidaDetalhes(recordString, out var type1))
            {
                return type1;
            }

            // Any other prefix stops the whole read with this exception rather than skipping the
            // line.
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if(SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab300BbHeader);
                return true;
            }

            if(SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab300BbTrailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if(SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab300BbRegistroExtrato);
                return true;
            }
      
            type1 = null;
            return false;
        }

        /// <summary>
        /// Only the first two characters decide the record kind; the rest of the line is not
        /// checked here.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("00");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("99");
        }

        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("01");
        }
        
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Only the first header is used if there are several, and header stays null when the
            // file has none.
            ExtratoCnab300BbHeader header = listaDeRegistrosDoArquivoDeExtrato
                                             .Where(c => c.GetType() == typeof(ExtratoCnab300BbHeader))
                                             .Cast<ExtratoCnab300BbHeader>()
                                             .FirstOrDefault();

            // Lazy query, enumerated by the loop below; the exact type comparison means subclasses
            // of the entry record would not be picked up.
            var detalhes = listaDeRegistrosDoArquivoDeExtrato
                           .Where(c => c.GetType() == typeof(ExtratoCnab300BbRegistroExtrato))
                           .Cast<ExtratoCnab300BbRegistroExtrato>();

            if (header != null)
            {
                ExtratoArquivo.DataDoArquivo = header.DataEmissao;
                // Keeps only the file name, dropping any directory part already held in
                // NomeArquivo.
                ExtratoArquivo.NomeArquivo = System.IO.Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.SaldoInicial = header.ValorCota;
                ExtratoArquivo.Banco = "001";
            }

            var dicionarioDeCategorias = ((ILayoutDeExtrato)LayoutBancario).ObterCategorias();

            foreach (var detalheE in detalhes)
            {
                var dataLancamento = detalheE.DataAplicacao.ConverteStringParaData();
                // A converted date equal to DateTime.MinValue is replaced by the header's emission
                // date, so every transaction carries a date.
                dataLancamento = dataLancamento == DateTime.MinValue ? header.DataEmissao : dataLancamento;

                // Account, agency and CNPJ come from the header and repeat on every transaction;
                // the entry supplies the document number reduced to digits, the value and the
                // date, which fills both the launch and the accounting date.
                var item = new ExtratoTransacao
                {
                    CnpjExtrato = header!=null ? header.CnpjCliente : null,
                    Agencia = header != null ? header.Agencia : null,
                    Documento = detalheE.NumeroAplicacao.SomenteNumeros(),
                    ValorLancamento = detalheE.ValorAplicacaoInicial,
                    DataLancamento = dataLancamento,
                    DataContabil = dataLancamento,
                    Conta = header.Conta,
                    Inscricao = header != null ? header.CnpjCliente : null,
                    Banco = "001",
                    AgenciaOrigem = header != null ? header.Agencia : null,
                    ContaOrigem = header != null ? header.Conta : null,
                    ComplementoDocumento = detalheE.DataConversaoDeCotas,
                    TipoOcorrencia = header.CodigoDoFundo //codigo do fundo extrato
                };
                // Appends to the list held by ExtratoArquivo rather than replacing it.
                ExtratoArquivo.ListaExtratoTransacao.Add(item);
            }
        }

        /// <summary>
        /// The base reader calls this with the parsed records; the returned object is the same
        /// instance held in the inherited ExtratoArquivo property, filled in place.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo( object[] listaDeRegistrosDoArquivoDeExtrato )
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
