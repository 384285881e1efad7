/*
 * Declares storage for BoletoDeCobrancaParcela rows: listing filtered by four id lists, lookup by
 * one or many slip ids, insertion, and an existence check for one company, document and
 * installment.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodosOsBoletoDeCobrancaParcela
    {        
        List<BoletoDeCobrancaParcela> ObterTodosPor(List<int> empresaIds, List<IdDoDocumento> documentoIds, List<int> statusIds, List<int> parcelasIds);
        List<BoletoDeCobrancaParcela> ObterPor(int boletoId);
        List<BoletoDeCobrancaParcela> ObterPor(List<int> boletosIds);
        void Incluir(List<BoletoDeCobrancaParcela> parcelas);
        bool ExiesteBoletoParaDocumentoEEmpresa(int empresaId, IdDoDocumento idDoDocumento, int parcelaId);
    }
}
