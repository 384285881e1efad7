/*
 * Builds the CNAB400 remittance file for Banco Guanabara portfolio 041 as an ordered list of
 * fixed-length records, which the base class writes through a FileHelpers engine.
 * CrieListaDeRegistros emits one header, one Detalhe1 record per billing document in
 * ContaCorrenteCobranca, and one trailer, in that order. The detail record takes its fields from
 * the document. Messages aimed at the remittance then override interest, fine and protest data,
 * and the species code is translated through another bank's table. A single counter numbers every
 * record, so the order of the build calls decides each record's sequential number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira041
{
    public class RemessaBancoGuanabaraCob400Carteira041 : BaseGerarArquivoRemessaCobranca
    {
        private readonly TabelasDoBancoSantander240 _tabelaBAncoSantader;
        /// <summary>
        /// Holds the last sequential number handed out and starts at zero. The pre-increment in
        /// ObterSequencialRegistroNoArquivo makes the first record number 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        private const int Zero = 0;
  
        public RemessaBancoGuanabaraCob400Carteira041()
        {
            LayoutBancario = new BancoGuanabaraCob400Carteira041Layout();
            _tabelaBAncoSantader = new TabelasDoBancoSantander240();

        }

        /// <summary>
        /// The engine is given the four record types it may receive; the list built below holds
        /// only header, Detalhe1 and trailer objects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                typeof(BancoGuanabaraCob400Header),
                typeof(BancoGuanabaraCob400Detalhe1),
                typeof(BancoGuanabaraCob400Detalhe5),
                typeof(BancoGuanabaraCob400Trailer));

        /// <summary>
        /// The header must be built before the details and the trailer last, because each one draws
        /// the next sequential number when it is created. With three documents the header gets 1,
        /// the details 2, 3 and 4, and the trailer 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var registros = new List<object>();

            AdicioneHeader(registros);

            AdicioneRegistros(registros);

            AdicioneTrailler(registros);

            return registros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document yields exactly one detail record, in collection order; an empty
            // collection gives a file with just header and trailer.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoGuanabaraCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The cedente's inscription type and number go on every record, and the payer's name,
            // district and city are stripped of accents and symbols. DataLimiteDesconto is the due
            // date as six digits (ddMMyy) only when ValorDesconto is above zero, otherwise empty.
            // Drawing SequencialArquivo here is what numbers the detail.
            var registroDetalhe1 = new BancoGuanabaraCob400Detalhe1
            {
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).To<int>(),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Aceite = documento.Aceito,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().ToUpper().NoSimbols(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade.NoAccents().ToUpper().NoSimbols(),
                Estado = documento.Sacado.Uf.ToUpper(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                NumeroDaCarteira = documento.Carteira,
                ParametroMovimento = ContaCorrenteCobranca.OutrasInformacoes1,
                NossoNumeroCorrespondente = documento.NossoNumero.NoSimbols()
            };

            // The Especie set from TipoDocumento in the initializer is replaced by the Value of
            // the first entry in the Santander-240 species table whose Key equals TipoDocumento.
            var especieSiglaSantander = _tabelaBAncoSantader
                .ObterSiglaEspeciesDeDocumentos()
                .FirstOrDefault(x => x.Key == documento.TipoDocumento);

            registroDetalhe1.Especie = especieSiglaSantander.Value;

            // These run after the initializer so that matching messages win over the document's
            // own JurosPorDia, CodigoInstrucao1 and CodigoInstrucao2 values.
            PreencherJuros(registroDetalhe1, documento);

            PreencherMulta(registroDetalhe1, documento);

            PreeencherProtesto(registroDetalhe1, documento);

            // Only when CendenteDifBoleto is true are the collecting bank, agency and account
            // taken from the document; otherwise those fields keep the record's defaults.
            if (!documento.CendenteDifBoleto) return registroDetalhe1;

            registroDetalhe1.BancoCobranca = ContaCorrenteCobranca.Banco;
            registroDetalhe1.AgenciaCobradora = documento.AgenciaCedente.NoSimbols();
            registroDetalhe1.Conta = documento.ContaCedente.NoSimbols();
            // Keeps only the part before the first hyphen, e.g. "1234-5" gives "1234"; an agency
            // without a hyphen is used whole.
            registroDetalhe1.Agencia = documento.AgenciaCedente.Split('-')[0];

            return registroDetalhe1;
        }

        /// <summary>
        /// Uses the first Protesto message sent to the remittance (Remessa or BoletoERemessa). It
        /// sets instruction 1 to "09" and instruction 2 to the days as two digits, so 5 days
        /// becomes "05", replacing the document's own instruction codes.
        /// </summary>
        private void PreeencherProtesto(BancoGuanabaraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeDestino = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && tiposDeDestino.Contains(x.DestinoEnum));

            if (mensagemProtesto == null) return;
            
            registroDetalhe1.Instrucao1 = "09";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        /// <summary>
        /// The first Juros message sent to the remittance supplies the daily interest value;
        /// without one, the document's JurosPorDia stays.
        /// </summary>
        private void PreencherJuros(BancoGuanabaraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeDestino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagemJuros = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && tiposDeDestino.Contains(x.DestinoEnum));

            if (mensagemJuros == null) return;

            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        /// <summary>
        /// Joins type, street, number and complement as "type street, number - complement" and
        /// trims the ends. For example "RUA", "DAS FLORES", "10" and a null complement give "RUA
        /// DAS FLORES, 10 -", and an empty type only leaves a leading space that Trim removes.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var endereco = ($"{documento.Sacado.TipoDeEndereco?.NoAccents()}" +
                           $" {documento.Sacado?.Endereco?.NoAccents()}" +
                           $", {documento.Sacado.NumeroDoEndereco?.NoAccents()}" +
                           $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}")
                .Trim()
                .TrimStart();
            
            return endereco;
        }

        /// <summary>
        /// Without a Multa message sent to the remittance, CodigoMulta and ValorOuPercentualMulta
        /// keep the record's defaults.
        /// </summary>
        private void PreencherMulta(BancoGuanabaraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            const string semMultaCodigo = "0";
            const string multaPercentualCodigo = "2";
            const string multaValorCodigo = "1";

            var tiposDeDestino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagemMulta = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && tiposDeDestino.Contains(x.DestinoEnum));

            if (mensagemMulta == null) return;

            // A percentage takes precedence over a fixed value. Percentual 2 with Valor 10 gives
            // code "2" and 2, Percentual 0 with Valor 10 gives code "1" and 10, and both zero give
            // code "0" and zero.
            var codigoDeMulta = mensagemMulta.Percentual > decimal.Zero
                ? multaPercentualCodigo
                : mensagemMulta.Valor > decimal.Zero
                    ? multaValorCodigo
                    : semMultaCodigo;

            var valorOuPercentualDaMulta = mensagemMulta.Percentual > decimal.Zero
                ? mensagemMulta.Percentual
                : mensagemMulta.Valor > decimal.Zero
                    ? mensagemMulta.Valor
                    : decimal.Zero;

            registroDetalhe1.ValorOuPercentualMulta = valorOuPercentualDaMulta;
            registroDetalhe1.CodigoMulta = codigoDeMulta;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer();

            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Built last, so its sequential number equals the total record count, e.g. 5 for three
        /// documents.
        /// </summary>
        private BancoGuanabaraCob400Trailer ObterTrailer()
        {
            var trailler = new BancoGuanabaraCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailler;
        }

        /// <summary>
        /// Takes the next sequential number; because the header is built first on a fresh instance,
        /// that is 1.
        /// </summary>
        private BancoGuanabaraCob400Header ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoGuanabaraCob400Header
            {
                Banco = "612",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia,
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "GUANABARA",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // Only the first document is checked. If it has CendenteDifBoleto, the header's bank,
            // agency and account come from that document instead of the account; with no documents
            // the account values stay.
            var documento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault();
            if (documento == null || !documento.CendenteDifBoleto) return registroHeader;

            registroHeader.Agencia = documento.AgenciaCedente.NoSimbols();
            registroHeader.Conta = documento.ContaCedente.NoSimbols();
            registroHeader.Banco = ContaCorrenteCobranca.Banco;

            return registroHeader;
        }

        /// <summary>
        /// Pre-increment returns the new value and advances the shared counter, so every call
        /// consumes one number.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other inscription type to "0"; callers convert the
        /// digit to int for the record.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
