namespace Telravex.Acs.Services.Messages.Shops
{
    public class AddActivityRequest
    {
    }

    public class AddActivityResponse
    {
    }

    public class AddLocaleRequest
    {
    }

    public class AddLocaleResponse
    {
    }

    public class ChangeLocaleRequest
    {
    }

    public class ChangeLocaleResponse
    {
    }

    public class CreateSecretQuestionRequest
    {
    }

    public class CreateSecretQuestionResponse
    {
    }

    public class CreateShopConfigurationRequest
    {
    }

    public class CreateShopConfigurationResponse
    {
    }

    public class CreateShopRequest
    {
    }

    public class CreateShopResponse
    {
    }

    public class DeleteSecretQuestionRequest
    {
    }

    public class DeleteSecretQuestionResponse
    {
    }

    public class DeleteShopConfigurationRequest
    {
    }

    public class DeleteShopConfigurationResponse
    {
    }

    public class DeleteShopRequest
    {
    }

    public class DeleteShopResponse
    {
    }

    public class DoImportRequest
    {
    }

    public class GetActivePageAnchorByNameRequest
    {
    }

    public class GetActivePageAnchorByNameResponse
    {
    }

    public class GetActivePageAnchorsByPanesRequest
    {
    }

    public class GetActivePageAnchorsByPanesResponse
    {
    }

    public class GetActivePageAnchorsBySearchRequest
    {
    }

    public class GetActivePageAnchorsBySearchResponse
    {
    }

    public class GetActiveSitemapsRequest
    {
    }

    public class GetActiveSitemapsResponse
    {
    }

    public class GetImportSampleRowsRequest
    {
    }

    public class GetImportSampleRowsResponse
    {
    }

    public class GetImportSchemaByTypeRequest
    {
    }

    public class GetImportSchemaByTypeResponse
    {
    }

    public class GetSecretQuestionByCustomerRequest
    {
    }

    public class GetSecretQuestionByCustomerResponse
    {
    }

    public class GetSecretQuestionByIdRequest
    {
    }

    public class GetSecretQuestionByIdResponse
    {
    }

    public class GetSecretQuestionByShopRequest
    {
    }

    public class GetSecretQuestionByShopResponse
    {
    }

    public class GetSecretQuestionByUsernameRequest
    {
    }

    public class GetSecretQuestionByUsernameResponse
    {
    }

    public class GetShopByNameRequest
    {
    }

    public class GetShopConfigurationByIdRequest
    {
    }

    public class GetShopConfigurationByIdResponse
    {
    }

    public class GetShopConfigurationByKeyRequest
    {
    }

    public class GetShopConfigurationByKeyResponse
    {
    }

    public class GetShopConfigurationsByShopAndTypeRequest
    {
    }

    public class GetShopConfigurationsByShopAndTypeResponse
    {
    }

    public class GetShopConfigurationsByShopRequest
    {
    }

    public class GetShopConfigurationsByShopResponse
    {
    }

    public class GetShopReportByNameRequest
    {
    }

    public class GetShopReportByNameResponse
    {
    }

    public class GetShopReportsRequest
    {
    }

    public class GetShopReportsResponse
    {
    }

    public class GetShopRequest
    {
    }

    public class GetShopsAllRequest
    {
    }

    public class GetShopsRequest
    {
    }

    public class GetSitemapAccessByNameAndUserRequest
    {
    }

    public class GetSitemapAccessByNameAndUserResponse
    {
    }

    public class GetSitemapsByRoleForAssociationRequest
    {
    }

    public class GetSitemapsByRoleForAssociationResponse
    {
    }

    public class GetSitemapsByUserRequest
    {
    }

    public class GetSitemapsByUserResponse
    {
    }

    public class RemoveLocaleRequest
    {
    }

    public class RemoveLocaleResponse
    {
    }

    public class SearchShopsRequest
    {
    }

    public class ShopResponse
    {
    }

    public class ShopsResponse
    {
    }

    public class UpdateSecretQuestionRequest
    {
    }

    public class UpdateSecretQuestionResponse
    {
    }

    public class UpdateShopConfigurationRequest
    {
    }

    public class UpdateShopConfigurationResponse
    {
    }

    public class UpdateShopRequest
    {
    }

    public class UpdateShopResponse
    {
    }

    public class UpdateSitemapsRoleRequest
    {
    }

    public class UpdateSitemapsRoleResponse
    {
    }
}
