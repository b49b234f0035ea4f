// The native editor's types, which this module only sees through pointers.

struct UPackage {}
/// <summary>
/// Empty, so only pointers to it are used: GetObjectClass reads the class pointer at +0 and
/// GetObjectName the char* at +16.
/// </summary>
struct UObject {}
struct FString {}
struct cu {}
struct NativeBuffer {}
struct NativeBufferView {}
struct NativeObjectA {}
struct NativeObjectB {}
struct NativeBufferA {}
struct NativeBufferB {}
struct FStartPage {}
struct WxStartPageHost {}
struct HWND__ {}
struct FLightmapResRatioWindow {}
struct FLightingToolsWindow {}
struct FLandscapeEditWindow {}
struct FConsolidateWindow {}
struct FWelcomeScreen {}
struct NativeResourceTypeArray {}
struct WxK2AITree_HostPanel {}
struct WxK2AITree_UtilityPanel {}
struct WxK2AITree_GatherPanel {}
struct WxK2HostPanel {}
struct wxFocusEvent {}
struct FObjectSupportedCommandType {}
/// <summary>
/// FreeHandle takes a pointer to an int-sized handle cell as this type and leaves the cell at 0.
/// </summary>
struct GcHandleSlot {}
struct GcHandleSlotB {}
struct GcHandleSlotC {}
struct GcHandleSlotD {}
struct GcHandleSlotE {}
struct GcHandleSlotF {}
struct GcHandleSlotG {}
struct GcHandleSlotH {}
struct GcHandleCell {}
struct GcHandleRef {}
struct GcHandleBox {}
struct GcHandleHolder {}
struct GcHandleTag {}
struct GcHandleLink {}
struct GcHandleNode {}

/// <summary>
/// The native array of object pointers.
/// </summary>
unsafe struct NativeValue
{
	/// <summary>
	/// Data points to Max slots, of which the first Num are in use, and DetermineAssetCompatibility
	/// appends to an out array only while Num &lt; Max.
	/// </summary>
	public UObject** Data;
	public int Num;
	public int Max;
}

/// <summary>
/// Members take the implicit values 0 to 4 in order, so inserting one renumbers those after it.
/// </summary>
enum ECallbackEventType
{
	CALLBACK_MapChange,
	CALLBACK_WorldChange,
	CALLBACK_LevelAddedToWorld,
	CALLBACK_EditorPreModal,
	CALLBACK_EditorPostModal,
}

namespace msclr
{
	struct gl {}
	struct gm {}
	struct gn {}
	struct hf {}
	struct hg {}
	struct hk {}
	struct ia {}
	struct ib {}
}

namespace fi
{
	struct FPair {}
}

namespace gk
{
	struct FElement {}
}

namespace NSwarm
{
	struct FGuid {}
	struct FMessage {}
	struct FInfoMessage {}
	enum TSwarmVersionValue {}
	enum TMessageType {}
}
