// Stand-in for the Prime31 plug-ins: four scripts import the namespace and call nothing from it.
namespace Prime31 { }
