/*
 * Interop values that name an OID group, 1 to 10 with 0 for any group, plus masks and high-bit
 * flags that share the same int. FIRST_ALG and LAST_ALG reuse 1 and 4, so the algorithm groups run
 * from HASH to SIGN, and LAST reuses KDF's 10.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.ObjectIdGroupId")]
    public enum ObjectIdGroupId
    {
        XCN_CRYPT_ANY_GROUP_ID,
        XCN_CRYPT_HASH_ALG_OID_GROUP_ID,
        XCN_CRYPT_ENCRYPT_ALG_OID_GROUP_ID,
        XCN_CRYPT_PUBKEY_ALG_OID_GROUP_ID,
        XCN_CRYPT_SIGN_ALG_OID_GROUP_ID,
        XCN_CRYPT_RDN_ATTR_OID_GROUP_ID,
        XCN_CRYPT_EXT_OR_ATTR_OID_GROUP_ID,
        XCN_CRYPT_ENHKEY_USAGE_OID_GROUP_ID,
        XCN_CRYPT_POLICY_OID_GROUP_ID,
        XCN_CRYPT_TEMPLATE_OID_GROUP_ID,
        XCN_CRYPT_KDF_OID_GROUP_ID,
        XCN_CRYPT_LAST_OID_GROUP_ID = 10,
        XCN_CRYPT_FIRST_ALG_OID_GROUP_ID = 1,
        XCN_CRYPT_LAST_ALG_OID_GROUP_ID = 4,
        /// <summary>
        /// The low 16 bits hold the group, and (v &amp; 0xfff0000) &gt;&gt; 16 reads a 12-bit
        /// length, so 0x08000003 is group 3 with length 0x800 = 2048.
        /// </summary>
        XCN_CRYPT_GROUP_ID_MASK = 0xffff,
        XCN_CRYPT_OID_PREFER_CNG_ALGID_FLAG = 0x40000000,
        XCN_CRYPT_OID_DISABLE_SEARCH_DS_FLAG = -2147483648,
        XCN_CRYPT_OID_INFO_OID_GROUP_BIT_LEN_MASK = 0xfff0000,
        XCN_CRYPT_OID_INFO_OID_GROUP_BIT_LEN_SHIFT = 16,
        XCN_CRYPT_KEY_LENGTH_MASK = 0xfff0000,
    }
}
