// Stand-in for the TeamUtility plugin (not available here): StoreController2 names its namespace
// and uses nothing from it.
namespace TeamUtility {
}
