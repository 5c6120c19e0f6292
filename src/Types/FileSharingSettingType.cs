/*
 * Names ten file-sharing settings. With no explicit values they run from fsDomain at 0 to
 * fsPartnersPassword at 9.
 */
namespace psadumpschema.Types
{
    public enum FileSharingSettingType
    {
        fsDomain,
        fsPrefix,
        fsLinksAsHttps,
        fsPublicFolderEnabled,
        fsPublicFolder,
        fsPublicUrl,
        fsPartnerFolderEnabled,
        fsPartnerFolder,
        fsPartnersLogin,
        fsPartnersPassword
    }
}
